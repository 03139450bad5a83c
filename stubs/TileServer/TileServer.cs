// Stand-in for an OpenStreetMap tile server: serves "/{zoom}/{x}/{y}.png" on loopback, each tile a plain 256-pixel
// PNG drawn here (a checkerboard shade, a border and its own zoom/x/y), so that the map's tile background
// (RENVAREN.Display.TileManagerAsync, setting Units.TileServer) can run without the internet.
//   TileServer.exe [prefix]      prefix defaults to http://127.0.0.1:8089/
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;

namespace TileServer
{
	public class TileServer : IDisposable
	{
		private static readonly Regex TilePath = new Regex(@"^/(\d+)/(\d+)/(\d+)\.png$");
		private HttpListener mListener = new HttpListener();

		public TileServer(string prefix)
		{
			mListener.Prefixes.Add(prefix);
			mListener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		private void Serve()
		{
			while (mListener.IsListening)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = mListener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					Answer(ctx);
				}
				catch (Exception)
				{
					// The asker went away, or the server is closing
				}
			}
		}

		private static void Answer(HttpListenerContext ctx)
		{
			Match m = TilePath.Match(ctx.Request.Url.AbsolutePath);
			int z = 0, x = 0, y = 0;
			if (m.Success)
			{
				z = int.Parse(m.Groups[1].Value);
				x = int.Parse(m.Groups[2].Value);
				y = int.Parse(m.Groups[3].Value);
			}
			if (!m.Success || z > 25 || x >= (1L << z) || y >= (1L << z))
			{
				ctx.Response.StatusCode = 404;
				ctx.Response.Close();
				return;
			}
			byte[] png = Tile(z, x, y);
			ctx.Response.ContentType = "image/png";
			ctx.Response.ContentLength64 = png.Length;
			ctx.Response.OutputStream.Write(png, 0, png.Length);
			ctx.Response.Close();
		}

		public static byte[] Tile(int z, int x, int y)
		{
			using (Bitmap bmp = new Bitmap(256, 256))
			using (Graphics g = Graphics.FromImage(bmp))
			using (MemoryStream ms = new MemoryStream())
			{
				g.Clear((x + y) % 2 == 0 ? Color.FromArgb(236, 232, 220) : Color.FromArgb(214, 226, 214));
				g.DrawRectangle(Pens.Gray, 0, 0, 255, 255);
				g.DrawString(z + "/" + x + "/" + y, SystemFonts.DefaultFont, Brushes.DimGray, 4, 4);
				bmp.Save(ms, ImageFormat.Png);
				return ms.ToArray();
			}
		}

		public void Dispose()
		{
			mListener.Close();
		}

		static void Main(string[] args)
		{
			string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8089/";
			using (new TileServer(prefix))
			{
				Console.WriteLine("Tile stand-in serving " + prefix + "{zoom}/{x}/{y}.png (Ctrl+C ends)");
				ManualResetEvent stop = new ManualResetEvent(false);
				Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
				stop.WaitOne();
			}
		}
	}
}
