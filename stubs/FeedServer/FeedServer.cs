// Stand-in for the mail service's Atom feed, which this machine cannot reach. It serves one
// account's mailbox at /mail/feed/atom on 127.0.0.1, behind Basic credentials, as the Atom 0.3
// document that MainForm parses. The mailbox is a plain file read afresh on each request, one
// message a line: subject|sender's name|sender's address. As the service does, the feed lists at
// most 20 entries, while fullcount counts every message.
//
//   mono FeedServer.exe PORT USER PASSWORD MAILBOX
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;

namespace Stubs
{
	public static class FeedServer
	{
		static void Main(string[] args)
		{
			Start(int.Parse(args[0]), args[1], args[2], args[3]);
			Console.WriteLine("Feed at http://127.0.0.1:" + args[0] + "/mail/feed/atom for " + args[1]);
			Thread.Sleep(Timeout.Infinite);
		}

		public static HttpListener Start(int port, string user, string password, string mailbox)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			string expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
			Thread thread = new Thread(() =>
			{
				while (listener.IsListening)
				{
					HttpListenerContext context;
					try { context = listener.GetContext(); }
					catch (HttpListenerException) { return; }
					catch (ObjectDisposedException) { return; }
					Answer(context, expected, mailbox);
				}
			});
			thread.IsBackground = true;
			thread.Start();
			return listener;
		}

		static void Answer(HttpListenerContext context, string expected, string mailbox)
		{
			HttpListenerResponse response = context.Response;
			if (context.Request.Url.AbsolutePath != "/mail/feed/atom")
				response.StatusCode = 404;
			else if (context.Request.Headers["Authorization"] != expected)
			{
				response.StatusCode = 401;
				response.AddHeader("WWW-Authenticate", "Basic realm=\"mail\"");
			}
			else
			{
				byte[] body = Encoding.UTF8.GetBytes(Feed(File.ReadAllLines(mailbox)));
				response.ContentType = "application/atom+xml; charset=utf-8";
				response.OutputStream.Write(body, 0, body.Length);
			}
			response.Close();
		}

		static string Feed(string[] lines)
		{
			StringBuilder entries = new StringBuilder();
			int count = 0;
			string now = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
			foreach (string line in lines)
			{
				string[] fields = line.Split('|');
				if (fields.Length < 3)
					continue;
				if (++count > 20)
					continue;
				entries.Append("<entry><title>" + SecurityElement.Escape(fields[0]) + "</title><summary></summary>"
					+ "<link rel=\"alternate\" href=\"http://127.0.0.1/mail\" type=\"text/html\" />"
					+ "<modified>" + now + "</modified><issued>" + now + "</issued><id>tag:mailbox," + count + "</id>"
					+ "<author><name>" + SecurityElement.Escape(fields[1]) + "</name><email>" + SecurityElement.Escape(fields[2]) + "</email></author></entry>");
			}
			return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><feed version=\"0.3\" xmlns=\"http://purl.org/atom/ns#\">"
				+ "<title>Inbox</title><fullcount>" + count + "</fullcount>" + entries + "</feed>";
		}
	}
}
