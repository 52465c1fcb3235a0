/*
 * Tests GlobalFunctions against live local services: a Python SMTP server and an SMS gateway
 * script started as child processes on free ports, an HttpContext built by hand over a
 * StringWriter for export and session checks, and the db collection's database for e-mail settings
 * and number generation. Each server is killed in a finally block once its checks are done. The
 * last test covers encryption, date parsing and formatting, random codes, character checks and
 * file names taken from URLs.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Threading;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using Xunit;
using Zenritix.BusinessAccess;
using Zenritix.CommonEnums;
using Zenritix.Entities;

namespace Zenritix.BusinessAccess.Tests
{
    [Collection("db")]
    public class GlobalFunctionsTests
    {
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Binding to port 0 lets the OS choose a free port; the listener is stopped at once so
            // the server process can take it.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Starts a stand-in server with Debian's python3 and waits until it listens on the port.</summary>
        static Process StartServer(string arguments, int port)
        {
            var server = Process.Start(new ProcessStartInfo("/usr/bin/python3", arguments) { UseShellExecute = false });
            // The loop increment sleeps 100 ms after each failed try, so the wait lasts about 10
            // seconds before the timeout.
            for (int i = 0; i < 100; i++, Thread.Sleep(100))
            {
                try
                {
                    // A successful connect means the process is listening; a SocketException means
                    // not yet, so the loop retries.
                    new TcpClient("127.0.0.1", port).Close();
                    return server;
                }
                catch (SocketException)
                {
                }
            }
            throw new TimeoutException(arguments);
        }

        static void UseSmtpSettings(int port)
        {
            // Emptying the table first leaves the inserted row as the only e-mail settings row.
            BeanHelper.DBHelper.FillTable("Delete From tblEmailSettings");
            // The password is stored through GlobalFunctions.Encrypt, and SSL is off to match the
            // local server, which is started without TLS options.
            BeanHelper.EmailSettingsBean.EmailSetting = new EmailSetting
            {
                SMTPServer = "127.0.0.1", SMTPPort = port, SMTPUserName = "site@zenritix.example",
                SMTPPassword = GlobalFunctions.Encrypt("secret"), EnableSSL = false
            };
            BeanHelper.EmailSettingsBean.ExecuteData(ZenritixOperations.Insert);
        }

        [Fact]
        public void MailIsSentThroughTheSettingsAndExplicitly()
        {
            int port = FreePort();
            string maildir = Path.Combine(Path.GetTempPath(), Check.Fresh("maildir"));
            // aiosmtpd's Mailbox handler writes each received message as a file under the
            // maildir's new folder, read back below.
            var smtp = StartServer("-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Mailbox " + maildir, port);
            try
            {
                UseSmtpSettings(port);
                // Starting from a non-empty value shows that a successful SendEMail clears error
                // to an empty string.
                string error = "unset";
                // Recipients are separated by semicolons; error doubles as the assertion message
                // on failure.
                Assert.True(GlobalFunctions.SendEMail("a@mail.example;b@mail.example", "Result", "<b>Passed</b>", ref error), error);
                Assert.Equal("", error);
                // This SendMail overload takes server details from the settings row; the next call
                // passes them explicitly.
                Assert.True(GlobalFunctions.SendMail(new MailMessage("site@zenritix.example", "c@mail.example", "Table", "Body one"), ref error), error);
                Assert.True(GlobalFunctions.SendMail(new MailMessage("site@zenritix.example", "d@mail.example", "Explicit", "Body two"),
                    "site@zenritix.example", "secret", "127.0.0.1", port, false, ref error), error);

                string[] mails = Directory.GetFiles(Path.Combine(maildir, "new")).Select(File.ReadAllText).ToArray();
                string result = mails.Single(m => m.Contains("Subject: Result"));
                // SendEMail adds two more recipients after the ones given, and all four appear in
                // the envelope header in this order.
                Assert.Contains("X-RcptTo: a@mail.example, b@mail.example, info@Zenritix.example, bcc.copy@mail.example", result);
                Assert.Contains("<b>Passed</b>", result);
                Assert.Contains("X-RcptTo: c@mail.example", mails.Single(m => m.Contains("Subject: Table")));
                Assert.Contains("Body two", mails.Single(m => m.Contains("Subject: Explicit")));
            }
            finally
            {
                smtp.Kill();
            }

            // With the server killed, the settings still point at the closed port, so SendEMail
            // returns false and fills the error text.
            string refused = "";
            Assert.False(GlobalFunctions.SendEMail("a@mail.example", "Lost", "x", ref refused));
            Assert.NotEqual("", refused);
        }

        [Fact]
        public void SmsIsPostedToTheGateway()
        {
            int port = FreePort();
            string record = Path.GetTempFileName();
            // Walks five directories up from the test output directory to reach a stubs folder.
            string stub = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/sms_gateway.py");
            var gateway = StartServer(stub + " " + port + " " + record, port);
            try
            {
                string error = "";
                // SendSMS replaces the bracketed placeholders in the URL template with the user,
                // password, mobile, sender id and message.
                string response = GlobalFunctions.SendSMS("http://127.0.0.1:" + port + "/send?user=[User]&password=[Password]&mobile=[Mobile]&sender=[SenderId]&text=[SMS]",
                    "zenritix", "pw", "ZNRTIX", "9000000001", "Your OTP is 1234 & valid", ref error);
                // On success the gateway's response is both returned and copied into error.
                Assert.Equal(response, error);
                Assert.Contains("\"status\": \"sent\"", response);
                // The recorded text shows the ampersand dropped while both spaces around it
                // remain; the password is not among the recorded fields.
                Assert.Equal("{\"id\": 1, \"user\": \"zenritix\", \"mobile\": \"9000000001\", \"sender\": \"ZNRTIX\", \"text\": \"Your OTP is 1234  valid\"}",
                    File.ReadAllText(record).Trim());
            }
            finally
            {
                gateway.Kill();
            }
        }

        static StringWriter NewRequest()
        {
            var output = new StringWriter();
            // A hand-built request to report.aspx, with its response writing into output, lets
            // tests read what GlobalFunctions writes.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/report.aspx", ""), new HttpResponse(output));
            // Attaches a new, writable in-process session so ValidateSession and RemoveAllSession
            // have one to act on.
            SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("s1",
                new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            return output;
        }

        static GridView Grid(string column, params string[] values)
        {
            var table = new DataTable();
            table.Columns.Add(column);
            foreach (string value in values)
                table.Rows.Add(value);
            var grid = new GridView { DataSource = table };
            grid.DataBind();
            return grid;
        }

        [Fact]
        public void GridsAreExportedAsExcel()
        {
            StringWriter output = NewRequest();
            GlobalFunctions.Export("marks.xls", Grid("Student", "Asha", "Ravi"));
            Assert.Equal("application/vnd.ms-excel", HttpContext.Current.Response.ContentType);
            Assert.Equal("attachment; filename=marks.xls", HttpContext.Current.Response.Headers["content-disposition"]);
            string html = output.ToString();
            // Newlines are stripped so the pattern can match across the whole table.
            Assert.Matches("<table.*<th[^>]*>Student</th>.*<td>Asha</td>.*<td>Ravi</td>.*</table>", html.Replace("\n", "").Replace("\r", ""));

            output = NewRequest();
            GlobalFunctions.Export("report.xls", Grid("Main", "m1"), Grid("Detail", "d1"), Grid("Title", "t1"));
            html = output.ToString().Replace("\n", "").Replace("\r", "");
            // With three grids, the third is written first, then the first and second with their
            // headers.
            Assert.Matches("<td>t1</td>.*>Main</th>.*<td>m1</td>.*>Detail</th>.*<td>d1</td>", html);

            GridView paged = Grid("X");
            // SetPaging takes the grid by ref and turns paging on with ten rows a page.
            GlobalFunctions.SetPaging(ref paged);
            Assert.True(paged.AllowPaging);
            Assert.Equal(10, paged.PageSize);
        }

        [Fact]
        public void SessionIsValidatedAndCleared()
        {
            NewRequest();
            // A new session without UserData is not valid.
            Assert.False(GlobalFunctions.ValidateSession());
            HttpContext.Current.Session["UserData"] = "user 1";
            // A second key shows RemoveAllSession clears every entry, not only UserData.
            HttpContext.Current.Session["Cart"] = 3;
            Assert.True(GlobalFunctions.ValidateSession());
            GlobalFunctions.RemoveAllSession();
            Assert.Empty(HttpContext.Current.Session);
            // The session is also marked abandoned, not just emptied.
            Assert.True(((HttpSessionStateContainer)SessionStateUtility.GetHttpSessionStateFromContext(HttpContext.Current)).IsAbandoned);
            Assert.False(GlobalFunctions.ValidateSession());
            HttpContext.Current = null;
            // With no HttpContext at all, ValidateSession returns false rather than throwing.
            Assert.False(GlobalFunctions.ValidateSession());
        }

        [Fact]
        public void LicenceAndInvoiceNumbersFollowTheLastOne()
        {
            BeanHelper.DBHelper.FillTable("Delete From tblOperatorPackageDetail");
            BeanHelper.DBHelper.FillTable("Delete From tblOperatorPackage");
            // Empty tables give number 1 padded to four digits.
            Assert.Equal("LC0001", GlobalFunctions.GenerateLicenseNo());
            Assert.Equal("IN0001", GlobalFunctions.GenerateInvoiceNo());
            BeanHelper.DBHelper.FillTable("Insert Into tblOperatorPackageDetail (LicenseNo) Values ('LC00041'), ('LC00009')");
            BeanHelper.DBHelper.FillTable("Insert Into tblOperatorPackage (InvoiceNo) Values ('IN000120')");
            // The result follows the row inserted last rather than the largest number, and keeps
            // that row's digit width: 00009 becomes 00010.
            Assert.Equal("LC00010", GlobalFunctions.GenerateLicenseNo());
            // 120 becomes 121 with its six digits kept.
            Assert.Equal("IN000121", GlobalFunctions.GenerateInvoiceNo());
        }

        [Fact]
        public void TextDateAndCodeRules()
        {
            Assert.Equal("secret", GlobalFunctions.Decrypt(GlobalFunctions.Encrypt("secret")));
            // Text that is not Base64 does not come back unchanged.
            Assert.NotEqual("not base64!", GlobalFunctions.Decrypt("not base64!"));
            string code = GlobalFunctions.GenerateRandomAlphaNumericCode(8);
            // The generated code of length 8 must consist of digits only.
            Assert.Matches("^[0-9]{8}$", code);
            // GetDate reads the text as day/month/year.
            Assert.Equal(new DateTime(2026, 12, 25), GlobalFunctions.GetDate("25/12/2026"));
            // GetDate_Time rewrites an ISO-style date and time as day, abbreviated month and year,
            // followed by hours and minutes.
            Assert.Equal("25-Dec-2026 14:05", GlobalFunctions.GetDate_Time("2026-12-25 14:05"));
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // GetCurrentDate is checked under a day-first culture, and the old culture is restored
            // in finally so later tests are unaffected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                Assert.Equal(DateTime.Now.Date, GlobalFunctions.GetCurrentDate().Date);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // The same text passes with argument 1 but not with 0, and a hyphen makes it fail with
            // 1.
            Assert.True(GlobalFunctions.ValidateCharacter("Asha 12", 1));
            Assert.False(GlobalFunctions.ValidateCharacter("Asha 12", 0));
            Assert.False(GlobalFunctions.ValidateCharacter("Asha-12", 1));
            // Returns the last path segment of the URL.
            Assert.Equal("notes.pdf", GlobalFunctions.GetFileNameFromURL("https://cdn.zenritix.example/files/notes.pdf"));
        }
    }
}
