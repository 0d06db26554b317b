/*
 * Error codes kept as int constants: SUCCESS is zero and each failure kind is a positive number up
 * to 13.
 */
namespace DortaLix
{
    /// <summary>
    /// C# inlines these const values into code compiled against them, so renumbering one reaches
    /// callers in other assemblies only after they are rebuilt.
    /// </summary>
    public static class EPCTagEngineErrorCodes
    {
        public const int SUCCESS = 0;       // Default, no error
        public const int INVALID_SCHEME = 1;
        public const int NO_SCHEME = 2;
        public const int INVALID_PARTITION = 3;
        public const int INVALID_FILTER = 3;
        public const int STRING_TOO_LONG = 4;
        public const int STRING_INVALID_CHARS = 5;
        public const int TOO_LARGE = 6;
        public const int TOO_LITTLE_DATA = 7;
        public const int INVALID_SERIAL = 8;
        public const int NOT_EVEN = 9;                              // Data to be translated must be even
        public const int INVALID_DIGITSTRING = 10;
        public const int OUT_OF_BOUNDS = 11;
        public const int SERIAL_MISSING = 12;
        public const int INVALID_TAG = 13;
    }
}
