/*
 * Static helpers used across the web layer: Base64 encoding and decoding, random digit codes, mail
 * and SMS sending, date parsing, input character checks, session handling, Excel export of grids,
 * and sequential license and invoice numbers. The mail senders that take no server details read
 * the first row of tblEmailSettings through the shared database helper and decode its stored
 * password with Decrypt, so stored passwords must be in the form Encrypt produces. The mail, SMS
 * and Base64 helpers catch exceptions around their main work and report failure through return
 * values or a ref error string. Both export methods end the current HTTP response.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net.Mail;
using System.Net;
using System.Collections.Generic;
using System.IO;
using Zenritix.DBAccess;
using Zenritix.Shared.Utilities;

namespace Zenritix.BusinessAccess
{
    public class GlobalFunctions
    {

        #region [ GetFileNameFromURL ]
        /// <summary>
        /// This function is use to get filename from URL.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>Filename</returns>
        public static string GetFileNameFromURL(string name)
        {
            // Path.GetFileName returns the text after the last directory separator, so a/b/c.png
            // gives c.png; null gives null.
            return Path.GetFileName(name);
        }
        #endregion

        #region [GenerateRandomAlphaNumericCode]
        /// <summary>
        /// Generate Random AlphaNumerc Code
        /// </summary>
        /// <param name="length"></param>
        /// <returns>string</returns>
        public static string GenerateRandomAlphaNumericCode(int length)
        {
            // The character set holds only the ten digits, so every code produced is numeric.
            const string valid = "0123456789";
            using (RNGCryptoServiceProvider random = new RNGCryptoServiceProvider())
            {
                // One four-byte buffer is reused for every character. Each draw fills it from the
                // cryptographic generator, reads it as an unsigned 32-bit value and takes the
                // remainder by 10, so a draw of 4294967295 picks index 5, the character '5'.
                // ToArray runs all draws inside the using block, before the generator is disposed.
                // A length of 0 gives an empty string, and a negative length makes
                // Enumerable.Repeat throw ArgumentOutOfRangeException.
                byte[] buffer = new byte[4];
                return new string(Enumerable.Repeat(valid, length)
                  .Select(set =>
                  {
                      random.GetBytes(buffer);
                      return set[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)set.Length)];
                  }).ToArray());
            }
        }
        #endregion

        #region [Encrypt]
        /// <summary>
        /// Encode a plain string to a Base64 string.
        /// </summary>
        /// <param name="strText"></param>
        /// <returns>Encoded string</returns>
        public static string Encrypt(string strText)
        {
            try
            {
                // Encodes the text as ASCII, so any character outside that range becomes '?'
                // before Base64; "abc" becomes "YWJj". A null input throws inside the try, and the
                // exception message is returned in place of encoded text.
                byte[] b = System.Text.Encoding.ASCII.GetBytes(strText);
                return Convert.ToBase64String(b);
            }
            catch (Exception exp)
            {
                return exp.Message;
            }
        }
        #endregion

        #region [SendEMail]
        /// <summary>
        /// Send an Email
        /// </summary>
        /// <param name="MailTo"></param>
        /// <param name="EmailSubject"></param>
        /// <param name="EmailBody"></param>
        /// <param name="sErr"></param>
        /// <returns>bool</returns>
        public static bool SendEMail(string MailTo, string EmailSubject, string EmailBody, ref string sErr)
        {
            // Stays false when the settings table is missing or empty; in that case sErr keeps
            // whatever value the caller passed in.
            bool sMailSent = false;
            try
            {
                DataTable dtSetting = BeanHelper.DBHelper.FillTable("Select * From tblEmailSettings");
                if (dtSetting != null)
                {
                    if (dtSetting.Rows.Count > 0)
                    {
                        MailMessage message = new MailMessage();
                        // For mail sent to the fixed site address, the subject doubles as the
                        // sender's display name and the body goes out as plain text. Every other
                        // recipient gets a fixed display name and an HTML body.
                        if (MailTo == "info@Zenritix.example")
                            message.From = new System.Net.Mail.MailAddress(Convert.ToString(dtSetting.Rows[0]["SMTPUserName"]), EmailSubject);
                        else
                            message.From = new System.Net.Mail.MailAddress(Convert.ToString(dtSetting.Rows[0]["SMTPUserName"]), "Zenritix");
                        
                        message.To.Clear();
                        // Recipients are split on semicolons and empty pieces are dropped, so a
                        // trailing or doubled semicolon adds nobody. An address that cannot be
                        // parsed throws FormatException and ends up in the catch.
                        string[] sMailTos = MailTo.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string sMailTo in sMailTos)
                            message.To.Add(sMailTo);

                        // Two fixed blind copies are added to every message.
                        message.Bcc.Add("info@Zenritix.example");
                        message.Bcc.Add("bcc.copy@mail.example");
                        message.Subject = EmailSubject;
                        message.Body = EmailBody;

                        if (MailTo == "info@Zenritix.example")
                            message.IsBodyHtml = false;
                        else
                            message.IsBodyHtml = true;

                        message.Attachments.Clear();

                        SmtpClient client = new SmtpClient(Convert.ToString(dtSetting.Rows[0]["SMTPServer"]));

                        client.Timeout = 0;
                        client.Port = Convert.ToInt32(dtSetting.Rows[0]["SMTPPort"]);

                        // The stored password is Base64 text and is decoded with Decrypt before
                        // use. The same first settings row also supplies the user name, server,
                        // port and SSL flag.
                        string SMTPPassword = Convert.ToString(dtSetting.Rows[0]["SMTPPassword"]);
                        string password = Decrypt(SMTPPassword);
                        client.Credentials = new System.Net.NetworkCredential(Convert.ToString(dtSetting.Rows[0]["SMTPUserName"]), password);
                        // The flag is parsed from its text, so "True" or "False" work. A value
                        // such as "1" throws FormatException, and the method then returns false
                        // with that message.
                        client.EnableSsl = Convert.ToBoolean(dtSetting.Rows[0]["EnableSSL"].ToString());

                        client.Send(message);
                        sMailSent = true;
                        sErr = string.Empty;
                    }
                }
            }
            catch (Exception Exp)
            {
                // Any failure, such as a missing settings column or a rejected send, is reported
                // through the return value and sErr instead of being thrown.
                sMailSent = false;
                sErr = Exp.Message;
            }
            return sMailSent;
        }
        #endregion

        #region [Decrypt]
        /// <summary>
        /// Decode a Base64 string to plain string
        /// </summary>
        /// <param name="strText"></param>
        /// <returns>Decoded String</returns>
        public static string Decrypt(string strText)
        {
            try
            {
                // The inverse of Encrypt, so "YWJj" decodes to "abc". Text that is not valid
                // Base64, such as a string whose length is not a multiple of four, throws
                // FormatException, and that message is returned in place of the decoded text.
                byte[] b = Convert.FromBase64String(strText);
                return System.Text.Encoding.ASCII.GetString(b);
            }
            catch (Exception exp)
            {
                return exp.Message;
            }
        }
        #endregion

        #region [RemoveAllSession]
        /// <summary>
        /// Remove all sesssion
        /// </summary>
        public static void RemoveAllSession()
        {
            // RemoveAll clears the stored items at once, so later code in the same request sees an
            // empty session. Abandon then ends the session, so the next request starts a new one.
            HttpContext.Current.Session.RemoveAll();
            HttpContext.Current.Session.Abandon();
        }
        #endregion

        #region [SendMail]
        /// <summary>
        /// Send Mail
        /// </summary>
        /// <param name="Message"></param>
        /// <param name="sError"></param>
        /// <returns></returns>
        public static bool SendMail(MailMessage Message, ref string sError)
        {
            try
            {
                string smtpUserName = string.Empty;
                string smtpPassword = string.Empty;
                string smtpServer = string.Empty;
                int smtpPort = 0;
                bool blnEnableSSL = false;

                DataTable dtSetting = BeanHelper.DBHelper.FillTable("Select * From tblEmailSettings");

                if (dtSetting != null)
                {
                    if (dtSetting.Rows.Count > 0)
                    {
                        // Reads the same first settings row as SendEMail, but converts its values
                        // through ConversionHelper.
                        smtpUserName = ConversionHelper.ConvertToString(dtSetting.Rows[0]["SMTPUserName"]);
                        smtpPassword = Decrypt(ConversionHelper.ConvertToString(dtSetting.Rows[0]["SMTPPassword"]));
                        smtpServer = ConversionHelper.ConvertToString(dtSetting.Rows[0]["SMTPServer"]);
                        smtpPort = ConversionHelper.ConvertToInt32(dtSetting.Rows[0]["SMTPPort"]);
                        blnEnableSSL = ConversionHelper.ConvertToBoolean(dtSetting.Rows[0]["EnableSSL"]);
                    }
                }

                SmtpClient client = new SmtpClient(smtpServer);

                // When no settings row was found the port is still 0, which this setter rejects
                // with ArgumentOutOfRangeException, so control goes to the catch and false is
                // returned.
                client.Port = smtpPort;
                client.Credentials = new System.Net.NetworkCredential(smtpUserName, smtpPassword);
                client.EnableSsl = blnEnableSSL;
                client.Timeout = 0;
                client.Send(Message);
                // The caller's MailMessage is sent exactly as built; this method adds no
                // recipients, copies or sender.
                sError = string.Empty;

                return true;
            }
            catch (Exception exp)
            {
                sError = exp.Message;
                return false;
            }
        }

        /// <summary>
        /// Send Mail
        /// </summary>
        /// <param name="Message"></param>
        /// <param name="smtpUserName"></param>
        /// <param name="smtpPassword"></param>
        /// <param name="smtpServer"></param>
        /// <param name="smtpPort"></param>
        /// <param name="blnEnableSSL"></param>
        /// <param name="sError"></param>
        /// <returns></returns>
        public static bool SendMail(MailMessage Message, string smtpUserName, string smtpPassword, string smtpServer, int smtpPort, bool blnEnableSSL, ref string sError)
        {
            // Uses the same send path as the overload above, but the caller supplies the server
            // details, so no database read takes place.
            try
            {
                SmtpClient client = new SmtpClient(smtpServer);

                client.Port = smtpPort;
                client.Credentials = new System.Net.NetworkCredential(smtpUserName, smtpPassword);
                client.EnableSsl = blnEnableSSL;
                client.Timeout = 0;
                client.Send(Message);
                sError = string.Empty;

                return true;
            }
            catch (Exception exp)
            {
                sError = exp.Message;
                return false;
            }
        }
        #endregion

        #region [SendSMS]
        /// <summary>
        /// Send SMS
        /// </summary>
        /// <param name="SMSAPI"></param>
        /// <param name="SMSUserName"></param>
        /// <param name="SMSPassword"></param>
        /// <param name="SMSSenderId"></param>
        /// <param name="PhoneNo"></param>
        /// <param name="Message"></param>
        /// <param name="sErr"></param>
        /// <returns></returns>
        public static string SendSMS(string SMSAPI, string SMSUserName, string SMSPassword, string SMSSenderId, string PhoneNo, string Message, ref string sErr)
        {
            string responseString = string.Empty;
            string API_Url = SMSAPI;

            // Ampersands are stripped before the text is escaped into the URL, so "A & B" becomes
            // "A  B" and then A%20%20B. A null Message throws NullReferenceException here, outside
            // the try, so that error reaches the caller.
            Message = Message.Replace("&", string.Empty);

            // SMSAPI is a URL template in which each bracketed placeholder is replaced by exact,
            // case-sensitive match; a placeholder missing from the template changes nothing. Only
            // the message text is escaped, while the user name, password, phone number and sender
            // id are inserted as given.
            API_Url = API_Url.Replace("[User]", SMSUserName);
            API_Url = API_Url.Replace("[Password]", SMSPassword);
            API_Url = API_Url.Replace("[Mobile]", PhoneNo);
            API_Url = API_Url.Replace("[SenderId]", SMSSenderId);
            API_Url = API_Url.Replace("[SMS]", Uri.EscapeDataString(Message));

            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(API_Url);
                httpWebRequest.ContentType = "application/json; charset=utf-8";
                httpWebRequest.Accept = "application/json, text/javascript, */*";
                httpWebRequest.Method = "POST";


                // The request stream is opened and closed without writing, so the POST carries no
                // body and all data travels in the URL.
                using (StreamWriter streamWrite = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWrite.Flush();
                    streamWrite.Close();
                }

                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (StreamReader streamReadHtml = new StreamReader(httpWebResponse.GetResponseStream()))
                {
                    responseString = streamReadHtml.ReadToEnd();
                    // On success the provider's response text is both returned and copied into
                    // sErr, so sErr is not empty even after a successful call.
                    sErr = responseString;

                }

            }
            catch (Exception Exp)
            {
                // On failure the return value stays empty, and sErr gets the exception message
                // plus the URL with the password masked. The null-or-empty check is needed because
                // string.Replace throws when the text to find is null or empty.
                sErr = Exp.Message + ", " + (string.IsNullOrEmpty(SMSPassword) ? API_Url : API_Url.Replace(SMSPassword, "****"));
            }
            return responseString;
        }
        #endregion

        #region [Date And Time]
        /// <summary>
        /// Get Date from String
        /// </summary>
        /// <param name="sDate"></param>
        /// <returns></returns>
        public static DateTime GetDate(string sDate)
        {
            // Expects the day in characters 0–1, the month in 3–4 and the year in 6–9, with any
            // single separator between them. These parts are reassembled as year/month/day and
            // parsed with the current culture. A string shorter than ten characters throws
            // ArgumentOutOfRangeException, and an impossible day or month throws FormatException.
            return Convert.ToDateTime(sDate.Substring(6, 4) + "/" + sDate.Substring(3, 2) + "/" + sDate.Substring(0, 2));
        }

        /// <summary>
        /// Get Date with DateTime format from string
        /// </summary>
        /// <param name="sDate"></param>
        /// <returns></returns>
        public static string GetDate_Time(string sDate)
        {
            // Parses the input with the current culture and reformats it as two-digit day,
            // abbreviated month name, four-digit year and 24-hour time; seconds are dropped.
            return Convert.ToDateTime(sDate).ToString("dd-MMM-yyyy HH:mm");
        }

        /// <summary>
        /// Get Current Date
        /// </summary>
        /// <returns></returns>
        public static DateTime GetCurrentDate()
        {
            try
            {
                // Rebuilds the current local time as month/day/year hour:minute text and parses it
                // with the invariant culture, which reads the month first. The result is the
                // current time with seconds and fractions dropped.
                return Convert.ToDateTime(DateTime.Now.Month + "/" + DateTime.Now.Day + "/" + DateTime.Now.Year + " " + DateTime.Now.Hour + ":" + DateTime.Now.Minute, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                // Runs only if the invariant parse throws; it puts the day before the month and
                // parses with the current culture.
                return Convert.ToDateTime(DateTime.Now.Day + "/" + DateTime.Now.Month + "/" + DateTime.Now.Year + " " + DateTime.Now.Hour + ":" + DateTime.Now.Minute);
            }
        }
        #endregion

        #region [ ValidateCharacter ]
        /// <summary>
        /// use to validate Character enter in text box
        /// </summary>
        /// <param name="inputChar"></param>
        /// <param name="intAllowSpace"></param>
        /// <returns></returns>
        public static bool ValidateCharacter(string inputChar, int intAllowSpace)
        {

            // An empty string skips the loop and returns true.
            bool flag = true;

            for (int i = 0; i < inputChar.Length; i++)
            {
                Char singleChar = inputChar[i];

                // Accepts ASCII digits (48–57), lowercase letters (97–122) and uppercase letters
                // (65–90). It also accepts the control codes for backspace (8), carriage return
                // (13) and escape (27), plus codes 1, 3, 22 and 24, which Ctrl+A, Ctrl+C, Ctrl+V
                // and Ctrl+X produce. Accented letters and punctuation fall through to the else
                // branch.
                if (((singleChar >= 48 && singleChar <= 57) || (singleChar >= 97 && singleChar <= 122) || (singleChar >= 65 && singleChar <= 90)) || (singleChar == (char)(8) || singleChar == (char)(13) || singleChar == (char)(27) || singleChar == (char)(1) || singleChar == (char)(3) || singleChar == (char)(22) || singleChar == (char)(24)))
                {
                    flag = true;
                    continue;
                }
                else
                {
                    // A space (32) passes only when intAllowSpace is exactly 1. Any other
                    // character stops the scan with false, so "ab c" fails at index 2 with 0 and
                    // passes with 1.
                    if (intAllowSpace == 1 && singleChar == (char)(32))
                    {
                        flag = true;
                        continue;
                    }
                    else
                    {
                        flag = false;
                        break;
                    }
                }
            }
            return flag;

        }
        #endregion

        #region [ Excel Export Function ]
        //Get report in excel
        public static void Export(string fileName, GridView gv)
        {
            // Clearing first discards any page output already buffered, so the download holds only
            // the table. The attachment header and Excel content type make the browser save the
            // rendered HTML table as a spreadsheet file.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.AddHeader("content-disposition", string.Format("attachment; filename={0}", fileName));
            HttpContext.Current.Response.ContentType = "application/vnd.ms-excel";
            using (StringWriter sw = new StringWriter())
            {
                using (HtmlTextWriter htw = new HtmlTextWriter(sw))
                {
                    //  Create a table to contain the grid
                    Table table = new Table();

                    table.GridLines = GridLines.Both;
                    //  add the header row to the table
                    if (gv.HeaderRow != null)
                    {
                        // Interactive controls in each row are swapped for plain text before the
                        // row is added, so the sheet shows values rather than buttons or inputs.
                        PrepareControlForExport(gv.HeaderRow);
                        table.Rows.Add(gv.HeaderRow);
                    }

                    //  add each of the data rows to the table
                    foreach (GridViewRow row in gv.Rows)
                    {
                        PrepareControlForExport(row);
                        table.Rows.Add(row);
                    }

                    //  render the table into the htmlwriter
                    table.RenderControl(htw);

                    //  render the htmlwriter into the response
                    HttpContext.Current.Response.Write(sw.ToString());
                    // Response.End stops the page after the write, so nothing else the page
                    // renders is appended to the file. In classic ASP.NET it does this by raising
                    // ThreadAbortException, which any surrounding catch-all will see.
                    HttpContext.Current.Response.End();
                }
            }
        }

        /// <summary>
        /// Lays out three grids in one sheet: two empty rows, then gv2's data rows with no header,
        /// two empty rows, gv with its header, five empty rows, and finally gv1 with its header.
        /// The empty TableRow objects render as blank spacer lines between the sections.
        /// </summary>
        public static void Export(string fileName, GridView gv, GridView gv1, GridView gv2)
        {
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.AddHeader("content-disposition", string.Format("attachment; filename={0}", fileName));
            HttpContext.Current.Response.ContentType = "application/vnd.ms-excel";
            using (StringWriter sw = new StringWriter())
            {
                using (HtmlTextWriter htw = new HtmlTextWriter(sw))
                {
                    //  Create a table to contain the grids
                    Table table = new Table();

                    table.GridLines = GridLines.Both;

                    TableRow tr = new TableRow();
                    table.Rows.Add(tr);
                    tr = new TableRow();
                    table.Rows.Add(tr);

                    //  add each of the data rows to the table
                    foreach (GridViewRow row in gv2.Rows)
                    {
                        PrepareControlForExport(row);
                        table.Rows.Add(row);
                    }

                    tr = new TableRow();
                    table.Rows.Add(tr);
                    tr = new TableRow();
                    table.Rows.Add(tr);


                    //  add the header row to the table
                    if (gv.HeaderRow != null)
                    {
                        PrepareControlForExport(gv.HeaderRow);
                        table.Rows.Add(gv.HeaderRow);
                    }

                    //  add each of the data rows to the table
                    foreach (GridViewRow row in gv.Rows)
                    {
                        PrepareControlForExport(row);
                        table.Rows.Add(row);
                    }

                    tr = new TableRow();
                    table.Rows.Add(tr);
                    tr = new TableRow();
                    table.Rows.Add(tr);
                    tr = new TableRow();
                    table.Rows.Add(tr);
                    tr = new TableRow();
                    table.Rows.Add(tr);
                    tr = new TableRow();
                    table.Rows.Add(tr);


                    //  add the header row to the table
                    if (gv1.HeaderRow != null)
                    {
                        PrepareControlForExport(gv1.HeaderRow);
                        table.Rows.Add(gv1.HeaderRow);
                    }

                    //  add each of the data rows to the table
                    foreach (GridViewRow row in gv1.Rows)
                    {
                        PrepareControlForExport(row);
                        table.Rows.Add(row);
                    }

                    //  render the table into the htmlwriter
                    table.RenderControl(htw);

                    //  render the htmlwriter into the response
                    HttpContext.Current.Response.Write(sw.ToString());
                    HttpContext.Current.Response.End();
                }
            }
        }
        /// <summary>
        /// Walks the control tree and replaces each link button, image button, hyperlink, dropdown,
        /// checkbox, textbox or hidden field with a LiteralControl holding what it shows. That is
        /// the link text, the image's alternate text, the selected item's text (null when nothing
        /// is selected), "True" or "False", or the field's value. Inserting at the same index i
        /// keeps the loop aligned, so the next iteration moves on to the following sibling.
        /// </summary>
        private static void PrepareControlForExport(Control control)
        {
            for (int i = 0; i < control.Controls.Count; i++)
            {
                Control current = control.Controls[i];
                if (current is LinkButton)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl((current as LinkButton).Text));
                }
                else if (current is ImageButton)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl((current as ImageButton).AlternateText));
                }
                else if (current is HyperLink)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl((current as HyperLink).Text));
                }
                else if (current is DropDownList)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl((current as DropDownList).SelectedItem?.Text));
                }
                else if (current is CheckBox)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl((current as CheckBox).Checked ? "True" : "False"));
                }
                else if (current is TextBox)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl((current as TextBox).Text));
                }
                else if (current is HiddenField)
                {
                    control.Controls.Remove(current);
                    control.Controls.AddAt(i, new LiteralControl((current as HiddenField).Value));
                }
                // Nested containers such as template cells are processed recursively, so controls
                // at any depth are converted.
                if (current.HasControls())
                {
                    PrepareControlForExport(current);
                }

            }
        }
        #endregion

        public static void SetPaging(ref GridView grd)
        {
            // Turns on paging with a fixed page size of ten rows.
            grd.AllowPaging = true;
            grd.PageSize = 10;
        }

        public static bool ValidateSession()
        {
            try
            {
                // A session counts as valid only if a "UserData" entry exists; its content is not
                // checked. Any exception, such as Session being null in a request without session
                // state, yields false.
                if (HttpContext.Current.Session["UserData"] == null)
                    return false;
                else
                    return true;
            }
            catch
            {
                return false;
            }
        }

        public static string GenerateLicenseNo()
        {
            // Derives the next license number from the newest row by id. The first five characters
            // are dropped and the rest parsed, so "LC00041" gives 41 and the result is "LC00042".
            // An empty or null value in that row yields 1, as does an empty or missing table.
            long maxNo = 0;
            string strsql = "select LicenseNo from tblOperatorPackageDetail Order By OperatorPackageDetailId desc";
            DataTable dt = BeanHelper.DBHelper.FillTable(strsql);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    string inVal = Convert.ToString(dt.Rows[0]["LicenseNo"]);
                    if (inVal.Length != 0)
                    {
                        // A value of five characters or fewer, or one with a non-numeric tail,
                        // throws here and is not caught.
                        maxNo = Convert.ToInt64((inVal.Substring(5)));
                    }
                    maxNo = maxNo + 1;
                }
                else
                {
                    maxNo = 1;
                }
            }
            else
            {
                maxNo = 1;
            }
            // The prefix is always five characters, so numbers written here parse back correctly
            // on the next call. The digits are not zero-padded, so "LC0009" is followed by
            // "LC00010".
            return "LC000" + maxNo;
        }

        public static string GenerateInvoiceNo()
        {
            // Uses the same scheme as GenerateLicenseNo against the invoice table with the "IN000"
            // prefix: "IN00041" is followed by "IN00042", and an empty table starts at "IN0001".
            long maxNo = 0;
            string strsql = "select InvoiceNo from tblOperatorPackage Order by OperatorpackageId Desc ";
            DataTable dt = BeanHelper.DBHelper.FillTable(strsql);

            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    string inVal = Convert.ToString(dt.Rows[0]["InvoiceNo"]);
                    if (inVal.Length != 0)
                    {
                        maxNo = Convert.ToInt64((inVal.Substring(5)));
                    }
                    maxNo = maxNo + 1;
                }
                else
                {
                    maxNo = 1;
                }
            }
            else
            {
                maxNo = 1;
            }
            return "IN000" + maxNo;
        }
    }
}
