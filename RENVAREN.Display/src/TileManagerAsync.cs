using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using RENVAREN.Util;

namespace RENVAREN.Display
{
	/// <summary>
	/// One map tile
	/// </summary>
	public class Tile
	{
		public int X { get; set; }
		public int Y { get; set; }

		/// <summary>
		/// The tile image, or null while it is not loaded
		/// </summary>
		public Image Picture { get; set; }
	}

	/// <summary>
	/// Gets map tiles ("{zoom}/{x}/{y}.png" under a base address) into a cache folder and keeps
	/// recent ones in memory. Missing tiles are fetched in the background; DownloadTileComplete tells
	/// when one arrives.
	/// </summary>
	public class TileManagerAsync
	{
		private const int MemoryTiles = 512;
		private string mBaseUrl;
		private string mCacheDir;
		private Dictionary<string, Tile> mTiles = new Dictionary<string, Tile>();
		private HashSet<string> mPending = new HashSet<string>();

		public event EventHandler DownloadTileComplete;

		/// <summary>
		/// The address is taken from the setting Units.TileServer, with baseUrl as its default. A
		/// relative cache folder lies in the public data folder.
		/// </summary>
		public TileManagerAsync(string baseUrl, string cacheDir)
		{
			mBaseUrl = new XmlIni().GetSetting("Units.TileServer", baseUrl);
			if (!mBaseUrl.EndsWith("/"))
				mBaseUrl += "/";
			mCacheDir = Path.IsPathRooted(cacheDir) ? cacheDir : Path.Combine(UserDirectoryConstants.PublicFolder, cacheDir);
		}

		public Size TileSize
		{
			get { return new Size(256, 256); }
		}

		/// <summary>
		/// When the tile cache was last emptied (the creation time of the cache folder)
		/// </summary>
		public static DateTime TileRefreshDate
		{
			get
			{
				string dir = UserDirectoryConstants.TileSaveLocation;
				return Directory.Exists(dir) ? Directory.GetCreationTime(dir) : DateTime.Now;
			}
		}

		/// <summary>
		/// The tile, from memory or the cache folder. A tile not yet there comes back without a
		/// picture, and is fetched in the background when download is set. Rows outside the world
		/// give null; columns wrap around.
		/// </summary>
		public Tile GetTile(int zoom, int x, int y, bool download)
		{
			int n = 1 << zoom;
			if (y < 0 || y >= n)
				return null;
			int wx = ((x % n) + n) % n;
			string key = zoom + "/" + wx + "/" + y;
			Tile tile;
			lock (mTiles)
			{
				if (mTiles.TryGetValue(key, out tile))
					return new Tile { X = x, Y = y, Picture = tile.Picture };
			}
			string file = Path.Combine(mCacheDir, zoom.ToString(), wx.ToString(), y + ".png");
			Image picture = null;
			if (File.Exists(file))
			{
				try
				{
					using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(file)))
						picture = new Bitmap(ms);
					Remember(key, picture);
				}
				catch (Exception)
				{
					picture = null;
				}
			}
			if (picture == null && download)
				Download(key, file);
			return new Tile { X = x, Y = y, Picture = picture };
		}

		private void Remember(string key, Image picture)
		{
			lock (mTiles)
			{
				if (mTiles.Count >= MemoryTiles)
					mTiles.Clear();
				mTiles[key] = new Tile { Picture = picture };
			}
		}

		private void Download(string key, string file)
		{
			lock (mPending)
			{
				if (!mPending.Add(key))
					return;
			}
			ThreadPool.QueueUserWorkItem(delegate
			{
				try
				{
					byte[] data;
					using (WebClient client = new WebClient())
					{
						client.Headers[HttpRequestHeader.UserAgent] = "RENVAREN.Display";
						data = client.DownloadData(mBaseUrl + key + ".png");
					}
					Bitmap picture;
					using (MemoryStream ms = new MemoryStream(data))
						picture = new Bitmap(ms);
					Directory.CreateDirectory(Path.GetDirectoryName(file));
					File.WriteAllBytes(file, data);
					Remember(key, picture);
					if (DownloadTileComplete != null)
						DownloadTileComplete(this, EventArgs.Empty);
				}
				catch (Exception)
				{
					// The tile stays blank; it is asked for again on the next draw
				}
				finally
				{
					lock (mPending)
						mPending.Remove(key);
				}
			});
		}

		/// <summary>
		/// The highest zoom at which the area between the two corners fits into size
		/// </summary>
		public int GetOptimalZoomLevel(Size size, DPoint topLeft, DPoint bottomRight)
		{
			for (int zoom = 18; zoom > 0; zoom--)
			{
				DPoint a = TileCoordinatesConverter.GetTileIndex(zoom, topLeft);
				DPoint b = TileCoordinatesConverter.GetTileIndex(zoom, bottomRight);
				if (Math.Abs(b.X - a.X) * TileSize.Width <= size.Width && Math.Abs(b.Y - a.Y) * TileSize.Height <= size.Height)
					return zoom;
			}
			return 0;
		}
	}
}
