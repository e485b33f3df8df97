using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// The engine stand-in is one global state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as example/ does and reaches its parts.</summary>
static class Game
{
	/// <summary>Boots the game (Splash) from cleared prefs, sets prefs, then loads the scene.</summary>
	public static void Open(string scene, Action before = null)
	{
		Scenes.Boot();
		before?.Invoke();
		if (scene != "Splash")
		{
			Application.LoadLevel(scene);
			Host.Frame();
		}
	}

	public static T Get<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }
	public static ForSound Sound { get { return GameObject.Find("ForSound").GetComponent<ForSound>(); } }
	public static void Click(string handler, float number = 0) { Assert.True(Host.Click(handler, number), handler); }
	public static void Said(string line) { Assert.Contains(line, Engine.Reports); }
	public static void LeavesWithAnInterstitial(string scene, string handler, string to)
	{
		Open(scene);
		Engine.Reports.Clear();
		Click(handler);
		Said("ad: interstitial shown, closed");
		Assert.Equal(to, Application.loadedLevelName);
	}

	public static int Count(string line) { return Engine.Reports.FindAll(r => r == line).Count; }

	/// <summary>
	/// Points the internet check (WWW, through http_proxy) at a server on 127.0.0.1 that answers
	/// 200, or at a closed port there.
	/// </summary>
	public static void Online(bool answering, Action body)
	{
		TcpListener server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
		if (answering)
			Task.Run(() =>
			{
				using (TcpClient client = server.AcceptTcpClient())
				{
					NetworkStream stream = client.GetStream();
					byte[] buffer = new byte[4096];
					string request = "";
					while (!request.Contains("\r\n\r\n"))
						request += Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
					byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
					stream.Write(answer, 0, answer.Length);
				}
			});
		else
			server.Stop();
		try
		{
			body();
		}
		finally
		{
			Environment.SetEnvironmentVariable("http_proxy", null);
			server.Stop();
		}
	}
}
