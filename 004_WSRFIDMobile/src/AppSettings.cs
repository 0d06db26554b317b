/*
 * Serializable settings with defaults; the scan screen connects with the server and login fields,
 * prefills the order number, and converts scanned EPCs to GRAI when EPC2GRAI is set.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Attribute container class for application settings
/// </summary>
[Serializable]
public class AppSettings
{
	public string ServerIp = "tracking.server.example";
	public int ServerPort = 6081;
	public string Username = string.Empty;
	public string Password = string.Empty;
	public bool EPC2GRAI = false;
	public bool WriteArticleNumberToEPCAsASCII = true;
	public bool WriteArticleNumberToEPCAsInteger = false;
	/// <summary>
	/// A send with a new process name adds it here and saves the settings.
	/// </summary>
	public List<string> ProcessList = new List<string>();
	public string StandardOrderNumber = "0";
}
