/*
 * Keeps the login state of one user session in plain properties: the logged-in flag, error text,
 * logon name, status, the BRK and BRE numbers and names, the session id and the LEV id. Every
 * string starts empty and the flag starts false. Nothing here checks or links the values, so
 * callers must keep them consistent.
 */
using System;

namespace nsETrans
{
	/// <summary>
	/// Used by ws_eTRANS to hold the current session (when not HTTPSESSION is used, i.e. in XML forms)
	/// </summary>
	public class clsHOSTSession
	{
		private bool _is_logged_In = false;
		private String _errorTxt = "";
		private String _logonNavn = "";
		private String _status = "";
		private String _brk_nr = "";
		private String _brk_Navn = "";
		private String _bre_nr = "";
		private String _bre_stovnur = "";
		private String _session_id = "";
		private String _lev_id = "";

		public bool IS_LOGGED_IN
		{
			get { return _is_logged_In; }
			set { _is_logged_In = value; }
		}
		public String ERRORTEXT
		{
			get { return _errorTxt; }
			set { _errorTxt = value; }
		}
		public String LOGONNAVN
		{
			get { return _logonNavn; }
			set { _logonNavn = value; }
		}
		public String STATUS
		{
			get { return _status; }
			set { _status = value; }
		}
		public String BRK_NR
		{
			get { return _brk_nr; }
			set { _brk_nr = value; }
		}
		public String BRK_NAVN
		{
			get { return _brk_Navn; }
			set { _brk_Navn = value; }
		}
		public String BRE_NR
		{
			get { return _bre_nr; }
			set { _bre_nr = value; }
		}
		public String BRE_STOVNUR
		{
			get { return _bre_stovnur; }
			set { _bre_stovnur = value; }
		}
		public String SESSION_ID
		{
			get { return _session_id; }
			set { _session_id = value; }
		}
		public String LEV_ID
		{
			get { return _lev_id; }
			set { _lev_id = value; }
		}
	}
}
