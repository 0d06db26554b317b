/*
 * Wraps the Android NFC adapter for a single activity so that it can detect tags and read and
 * write them. Init must run first, because it stores the activity and the default adapter that
 * every later call depends on. EnableForegroundDispatch then sends tag discoveries back to that
 * same activity as an intent. The caller passes that intent to GetId, ReadData, WriteData or
 * ReadTTStatus, and each of these opens its own connection to the tag and closes it in a finally
 * block. Failures in those calls are swallowed and reported as an empty string or false.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Nfc;
using Android.Nfc.Tech;
using System.Text;

namespace WS_RFIDMobile.Device
{
    public class NfcControl
    {
        /// <summary>
        /// Nfc设备信息
        /// </summary>
        NfcAdapter NfcDevice = null;

        /// <summary>
        /// 当前Activity
        /// </summary>
        Activity CurrentActivity = null;

        /// <summary>
        /// Exposes the Android action string so callers can check whether an incoming intent is a
        /// tag discovery without referencing NfcAdapter themselves.
        /// </summary>
        public string ActionTechDiscovered
        {
            get
            {
                return NfcAdapter.ActionTechDiscovered;
            }
        }

        /// <summary>
        /// 设备是否开启
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                // Returns false both before Init has succeeded and on devices with no NFC
                // hardware, where the adapter stays null.
                return NfcDevice != null && NfcDevice.IsEnabled == true;
            }
        }

        /// <summary>
        /// Nfc控制器
        /// </summary>
        /// <param name="activity">当前Activity</param>
        public bool Init(Activity activity)
        {
            bool ret = false;
            try
            {
                CurrentActivity = activity;
                // GetDefaultAdapter yields null on devices without NFC, so Init returns false in
                // that case, and also when the call throws.
                NfcDevice = NfcAdapter.GetDefaultAdapter(activity);
                if (NfcDevice != null)
                {
                    ret = true;
                }
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// 打开标签检测
        /// </summary>
        public bool EnableForegroundDispatch()
        {
            bool ret = false;
            try
            {
                // Without a successful Init nothing is registered and the method returns false.
                if (NfcDevice != null)
                {
                    // Targets the activity's own class with SingleTop so a scan is delivered to
                    // the running instance instead of starting a new copy of it.
                    Intent intent = new Intent(CurrentActivity, CurrentActivity.GetType()).AddFlags(ActivityFlags.SingleTop);

                    var pendingIntent = PendingIntent.GetActivity(CurrentActivity, 0, intent, 0);

                    IntentFilter filter = new IntentFilter(NfcAdapter.ActionTechDiscovered);

                    // Each inner array lists technologies that must all be present, and the outer
                    // arrays are alternatives, so a tag matches if it exposes Ndef or
                    // MifareClassic.
                    NfcDevice.EnableForegroundDispatch(CurrentActivity, pendingIntent, new IntentFilter[] { filter },
                        new string[][] {
                            new string[] { NFCTechs.Ndef },
                            new string[] { NFCTechs.MifareClassic }
                        });

                    ret = true;
                }
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// 关闭检测
        /// </summary>
        public void DisableForegroundDispatch()
        {
            // Android requires foreground dispatch to be disabled before the activity pauses; the
            // null checks make this a no-op when Init never succeeded.
            if (CurrentActivity != null && NfcDevice != null)
            {
                NfcDevice.DisableForegroundDispatch(CurrentActivity);
            }
        }

        /// <summary>
        /// 获取标签的ID
        /// </summary>
        /// <param name="intent">意图</param>
        /// <returns>标签的ID,50000ED8C9、04A5780D之类的</returns>
        public string GetId(Intent intent)
        {
            Tools.Conversion conversion = new Tools.Conversion();
            // Unlike the other readers there is no try/catch, so a failure here reaches the
            // caller. A 4-byte ID becomes 8 hex characters, such as 04A5780D.
            return conversion.ByteArrayToHexString(intent.GetByteArrayExtra(NfcAdapter.ExtraId));
        }

        /// <summary>
        /// 获取标签对象
        /// </summary>
        /// <param name="intent">意图</param>
        /// <returns>标签对象</returns>
        private Ndef GetNdef(Intent intent)
        {
            // Ndef.Get returns null for tags without NDEF support, so the callers' next member
            // access throws inside their try and they fall back to an empty string or false.
            return Ndef.Get((Tag)intent.GetParcelableExtra(NfcAdapter.ExtraTag));
        }

        #region TT标签读写

        /// <summary>
        /// 读TT状态
        /// </summary>
        /// <param name="intent">意图</param>
        /// <returns></returns>
        public string ReadTTStatus(Intent intent)
        {
            string ret = string.Empty;

            NfcA nfcA = null;

            try
            {
                // The NfcA handle is taken from the Ndef object's tag, so this read only works on
                // tags that also expose Ndef.
                nfcA = NfcA.Get(GetNdef(intent).Tag);
                nfcA.Connect();

                byte[] result = nfcA.Transceive(new byte[] { 0xa4, 0x00 });

                Tools.Conversion conversion = new Tools.Conversion();
                ret = conversion.ByteArrayToHexString(result);
            }
            catch
            { }
            finally
            {
                // Closing in finally releases the tag connection even when Transceive throws.
                if (nfcA != null)
                {
                    nfcA.Close();
                }
            }
            return ret;
        }

        #endregion

        #region 通用标签读写

        /// <summary>
        /// 读取标签数据
        /// </summary>
        /// <param name="intent">意图</param>
        /// <returns>Ndef数据</returns>
        public string ReadData(Intent intent)
        {
            string ret = string.Empty;

            Ndef ndef = null;

            try
            {
                ndef = GetNdef(intent);
                ndef.Connect();

                // Reading the message needs the connection opened above; it is null when the tag
                // holds no NDEF message.
                var message = ndef.NdefMessage;
                if (message != null)
                {
                    NdefRecord[] records = message.GetRecords();
                    // Only the first record is read, and its raw payload is decoded as UTF-8. This
                    // matches WriteData: writing "ABC" stores bytes 41 42 43, which decode back to
                    // "ABC".
                    if (records != null && records.Count() > 0)
                    {
                        byte[] payload = records[0].GetPayload();
                        if (payload != null)
                        {
                            ret = Encoding.UTF8.GetString(payload);
                        }
                    }
                }
            }
            catch
            { }
            finally
            {
                if (ndef != null)
                {
                    ndef.Close();
                }
            }
            return ret;
        }

        /// <summary>
        /// 写标签数据
        /// </summary>
        /// <param name="intent">意图</param>
        /// <param name="data">数据</param>
        /// <returns>成功与否</returns>
        public bool WriteData(Intent intent, string data)
        {
            bool ret = false;

            Ndef ndef = null;

            try
            {
                ndef = GetNdef(intent);
                ndef.Connect();

                NdefRecord[] records = new NdefRecord[1];
                // The record is a text/plain MIME record whose payload is exactly the UTF-8 bytes
                // of data, with no extra header bytes.
                records[0] = NdefRecord.CreateMime("text/plain", Encoding.UTF8.GetBytes(data));
                NdefMessage message = new NdefMessage(records);

                // This replaces whatever message the tag held. A read-only tag or an oversized
                // message throws, and that is caught and returned as false.
                ndef.WriteNdefMessage(message);
                ret = true;
            }
            catch
            { }
            finally
            {
                if (ndef != null)
                {
                    ndef.Close();
                }
            }
            return ret;
        }

        #endregion

        /// <summary>
        /// Holds Android tech class names, which must match the Java class names exactly because
        /// tech lists are compared as strings; only Ndef and MifareClassic are used above.
        /// </summary>
        private class NFCTechs
        {
            public const string IsoDep = "android.nfc.tech.IsoDep";
            public const string NfcA = "android.nfc.tech.NfcA";
            public const string NfcB = "android.nfc.tech.NfcB";
            public const string NfcF = "android.nfc.tech.NfcF";
            public const string NfcV = "android.nfc.tech.NfcV";
            public const string Ndef = "android.nfc.tech.Ndef";
            public const string NdefFormatable = "android.nfc.tech.NdefFormatable";
            public const string MifareClassic = "android.nfc.tech.MifareClassic";
            public const string MifareUltralight = "android.nfc.tech.MifareUltralight";
        }
    }
}
