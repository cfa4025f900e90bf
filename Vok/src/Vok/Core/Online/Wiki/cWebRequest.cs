/*
 * Sends GET and POST requests to a wiki server through HttpWebRequest, returns the response body
 * as a string, and carries cookies from one request to the next. WebGet and WebPost build a
 * request through NewRequest, which attaches every cookie gathered so far, then hand it to
 * GetResponse, which adds the server's cookies to mCookieColl and reads the body. POST bodies are
 * built from a cWebReqParameters list, either URL-encoded or as multipart form data. When logging
 * is on, password and wiki-text values are masked in the logged parameters and in the logged
 * response.
 */
using System;
using System.Text;
namespace Vok.Core.Online.Wiki {
	// <summary>HTTP-Kommunikation mit Wiki-Server</summary>
	internal class cWebRequest {
		
		//<summary>Verwaltung Cookies</summary>
		//	Um übertragene Cookies nicht in ein Objekt fester Größe legen zu müssen,
		//	verwende ich anstatt des Request- und des Response-Collection-Cookies
		//	eine dynamisch wachsende Menge. Siehe mCookieColl.
		//
		private System.Net.CookieCollection mCookieColl = new System.Net.CookieCollection();
		internal cWebRequest() {
			
		}
		/// <summary>
		/// Only drops the cookies. The object stays usable, and later requests go out without any
		/// earlier session.
		/// </summary>
		internal void Dispose() {
			this.ClearCookies();
			
		}
		internal void ClearCookies() {
			this.mCookieColl = new System.Net.CookieCollection();
			
		}
		
		//<param name="vException">Wenn das Objekt gesetzt ist, wird eine auftretende Exception als Ergebnis liefern.</param>
		internal string WebGet(string vsUrl, cBoxedException vException) {
			// Returns the body, or an empty string if the request fails. The exception can only be
			// inspected when a vException object is passed.
			return this.GetResponse(this.NewGetRequest(vsUrl),vException);
		}
		
		//<param name="vException">Wenn das Objekt gesetzt ist, wird eine auftretende Exception als Ergebnis liefern.</param>
		internal string WebPost(string vsUrl, cWebReqParameters vParams, cBoxedException vException=null, string vsReferer = "", nContentType veContentType = nContentType.Multi, bool vbGetResponse=true) {
			// With vbGetResponse false the request is still sent and its cookies are kept. Only
			// the body is discarded, and null is returned.
			if (vbGetResponse) {
				return this.GetResponse(this.NewPostRequest(vsUrl,vParams,veContentType,vsReferer),vException);
			} else {
				this.GetResponse(this.NewPostRequest(vsUrl,vParams,veContentType,vsReferer),vException);
				return null;
			}
			
		}
		private System.Net.HttpWebRequest NewGetRequest(string vsUrl) {
			System.Net.HttpWebRequest lRequest = null;
			lRequest = this.NewRequest(vsUrl);
			lRequest.Method = "GET";
			return lRequest;
			
		}
		private System.Net.HttpWebRequest NewPostRequest(string vsUrl, cWebReqParameters vParams, nContentType veContentType, string vsReferer) {
			var lRequest = this.NewRequest(vsUrl);
			lRequest.Method = "POST";
			// The Content-Type header must match how the body is built in the next switch, and the
			// multipart boundary declared here is the one the parts use.
			switch (veContentType) {
				case nContentType.Url:
					lRequest.ContentType = "application/x-www-form-urlencoded";
					break;
				case nContentType.Multi:
					lRequest.ContentType = "multipart/form-data; boundary=---------------------------7d82ce2b192ad2";
					break;
				default:
					gM.UnexpectedCase("");
					break;
			}
			
			var lSb = new StringBuilder("");
			string lsVorgabe = "";
			switch (veContentType) {
				case nContentType.Url:
					// Each name and value is trimmed and percent-escaped, and an '&' follows every
					// pair. The next line cuts the last '&', so a=1 and b="x y" give
					// "a=1&b=x%20y".
					foreach (cWebReqParameter lFld in vParams) {lSb.Append(Uri.EscapeDataString(lFld.Name.Trim()) + "=" + Uri.EscapeDataString(lFld.Value.Trim()) + "&");}
					lsVorgabe = (lSb.ToString()).Substring(0,lSb.Length - 1);
					break;
				case nContentType.Multi:
					foreach (cWebReqParameter lFld in vParams) {
						// Each part opens with the declared boundary prefixed by two dashes, as
						// multipart requires, and the closing line adds two trailing dashes. Names
						// are trimmed, but Input values are sent as they are.
						lSb.Append("-----------------------------7d82ce2b192ad2\r\nContent-Disposition: form-data; name=\"" + lFld.Name.Trim() + "\"");
						switch (lFld.Type) {
							case cWebReqParameter.nType.Input:
								lSb.Append("\r\n\r\n" + lFld.Value + "\r\n");
								break;
							case cWebReqParameter.nType.File:
								// A File parameter sends an empty filename and an empty body, and
								// its Value is not written.
								lSb.Append("; filename=\"\"\r\nContent-Type: application/octet-Stream\r\n\r\n\r\n");
								break;
							default:
								break;
						}
					}
					lSb.Append("-----------------------------7d82ce2b192ad2--");
					lsVorgabe = lSb.ToString();
					break;
			}
			
			// Only the logged copy masks lgpassword, text and wpTextbox1; the body sent to the
			// server holds the real values.
			if (gV.Confirm(false)) {
				var lLog = new StringBuilder("POST:"); string lsName,lsValue;
				foreach (cWebReqParameter lFld in vParams) {
					lsName = lFld.Name.Trim(); lsValue="";
					switch (lsName) {
						case "lgpassword": lsValue="[PASSWORT]"; break;
						case "text": case "wpTextbox1": lsValue="[WIKI-TEXT]"; break;
						default: lsValue = lFld.Value.Trim(); break;
					}
					lLog.AppendLine().Append("* "+lsName+"="+lsValue);
				}
				gM.LogLine(lLog.ToString(),false);
			}
			
			// ContentLength counts UTF-8 bytes, not characters, so "ä" counts as two. It has to be
			// set before GetRequestStream opens the body.
			lRequest.ContentLength = Encoding.UTF8.GetByteCount(lsVorgabe);
			var lPostArray = Encoding.UTF8.GetBytes(lsVorgabe);
			System.IO.Stream lPostStream = lRequest.GetRequestStream();
			lPostStream.Write(lPostArray,0,lPostArray.Length);
			lPostStream.Close();
			return lRequest;
		}
		
		//<summary>Create request</summary>
		private System.Net.HttpWebRequest NewRequest(string vsUrl) {
			System.Net.HttpWebRequest lRequest = null;
			// Each request gets a new, empty CookieContainer, so the only cookies it sends are
			// those copied from mCookieColl below.
			lRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(new System.Uri(vsUrl));
			lRequest.AllowAutoRedirect = true;
			lRequest.CookieContainer = new System.Net.CookieContainer();
			if (gV.Confirm(false)) {gM.LogLine("WEBREQUEST: " + vsUrl,false);}
			
			if (this.mCookieColl.Count > 0) {lRequest.CookieContainer.Add(this.mCookieColl);}
			return lRequest;
		}
		
		//<summary>Retrieve server response, cookies</summary>
		//	Die am Anfang gesetzte Cookie Liste enthält sowohl Cookies von
		//	einer vorangegangenen Anfrage (falls vorhanden) als auch Cookies
		//	der soeben ausgeführten Anfrage. Siehe Member mCookieColl.
		private string GetResponse(System.Net.HttpWebRequest vRequest, cBoxedException vException) {
			string lsResult; System.IO.StreamReader loReader=null;
			lsResult="";
			try {
				{var loResponse = (System.Net.HttpWebResponse)vRequest.GetResponse();
					if (loResponse.Cookies.Count > 0) {
						foreach (System.Net.Cookie lCookie in loResponse.Cookies) {
							this.mCookieColl.Add(lCookie);
						}
					}
					
					loReader = new System.IO.StreamReader(loResponse.GetResponseStream());
					lsResult = loReader.ReadToEnd();
				}
			} catch (Exception exc) {
				gM.UnexpectedCase("");
				if (vException!=null) {vException.mexcException = exc;}
			} finally {
				gIO.SecureClose(loReader);
			}
			if (gV.Confirm(false)) {
				var s = lsResult;
				// Replaces the text between the last '>' before "</rev>" and "</rev>" itself. For
				// "<rev a>abc</rev>", i is 10 and j is 7, which logs "<rev a>[WIKITEXT]</rev>".
				var i = s.IndexOf("</rev>");
				if (i > 0) {
					var j = s.LastIndexOf(">",i) + ">".Length;
					if (j > 0) {
						s = s.Remove(j) + "[WIKITEXT]" + s.Substring(i);
					}
				}
				gM.LogLine("RESPONSE: " + s,false);
			}
			return lsResult;
			
		}
		internal enum nContentType {Url=0,Multi=1}
	}
	
	// <summary>Request-Parameter</summary>
	internal class cWebReqParameters : System.Collections.CollectionBase {
		
		/// <summary>
		/// The type defaults to Input, so plain form fields need only a name and a value.
		/// </summary>
		internal void Add(string vsName, string vsValue, cWebReqParameter.nType veType = cWebReqParameter.nType.Input) {
			this.Add(new cWebReqParameter(vsName,vsValue,veType));
		}
		internal void Add(cWebReqParameter sFld) {
			List.Add(sFld);
		}
		internal cWebReqParameter Item_UNUSED(int index) {
			return (cWebReqParameter)(List[index]);

		}
		
		//<summary>Die Anfrage (bei der Suche nach API-Seite verwendet)</summary>
		internal string QueryUrl(string vsApiUrl) {
			var lSb = new StringBuilder();
			int I = 0;
			foreach (cWebReqParameter lFld in List) {
				I = I + 1;
				if (I == 1) {lSb.Append("?");}
				else {lSb.Append("&");}
				lSb.Append(lFld.Name + "=" + lFld.Value);
			}
			return vsApiUrl + lSb.ToString();
		}
		public cWebReqParameters() : base() {
		}
		
	}
	/// <summary>
	/// The name and type are fixed at construction; only Value can be changed afterwards.
	/// </summary>
	internal class cWebReqParameter {
		private string msName;
		private string msValue;
		private nType meType;
		
		internal cWebReqParameter(string vsName, string vsValue, nType veType = nType.Input) {
			msName = vsName;
			msValue = vsValue;
			meType = veType;
			
		}
		internal string Name {get {return msName;}}
		internal string Value {get {return msValue;} set {msValue=value;}}
		internal nType Type {get {return meType;}}
		internal enum nType {Input=0,File=1}
	}
}
