// Part of the stand-in for the Unity engine (not Unity itself): web requests. UnityWebRequest.Post sends a
// real form POST through System.Net.Http.HttpClient to the address as given; a host that can't be reached,
// or any other failure to get a reply, sets isNetworkError. AsyncOperation is what a coroutine waits on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>
	/// Until isDone is read after the reply has arrived, isNetworkError stays false and
	/// downloadHandler.text stays null. In Unity, these are set when the request finishes, without
	/// any read of isDone.
	/// </summary>
	public class AsyncOperation : YieldInstruction
	{
		readonly Func<bool> done;
		internal AsyncOperation(Func<bool> done) { this.done = done; }
		public bool isDone { get { return done(); } }
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString(CultureInfo.InvariantCulture)); }
	}
}

namespace UnityEngine.Networking
{
	public class DownloadHandler
	{
		public string text { get; internal set; }
	}

	public class UnityWebRequest : IDisposable
	{
		/// <summary>
		/// Every request here gives up after 30 seconds and then sets isNetworkError. Unity's
		/// UnityWebRequest has no timeout unless its timeout property is set.
		/// </summary>
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

		sealed class Reply
		{
			public bool failed;
			public string text;
		}

		readonly string url;
		readonly WWWForm form;
		readonly CancellationTokenSource cancel = new CancellationTokenSource();
		Task<Reply> sending;
		bool finished;

		UnityWebRequest(string url, WWWForm form)
		{
			this.url = url;
			this.form = form;
			downloadHandler = new DownloadHandler();
		}

		public static UnityWebRequest Post(string uri, WWWForm formData) { return new UnityWebRequest(uri, formData ?? new WWWForm()); }

		public DownloadHandler downloadHandler { get; private set; }
		public bool isNetworkError { get; private set; }

		public bool isDone
		{
			get
			{
				if (!finished && sending != null && sending.IsCompleted)
				{
					Reply r = sending.Result;
					isNetworkError = r.failed;
					downloadHandler.text = r.text;
					finished = true;
				}
				return finished;
			}
		}

		public AsyncOperation Send() { return SendWebRequest(); }

		public AsyncOperation SendWebRequest()
		{
			if (sending == null)
			{
				List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>(form.fields);
				CancellationToken token = cancel.Token;
				sending = Task.Run(async () =>
				{
					Reply r = new Reply();
					try
					{
						using (HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(fields), token))
						{
							r.text = await response.Content.ReadAsStringAsync();
						}
					}
					catch (Exception)
					{
						r.failed = true;
					}
					return r;
				});
			}
			return new AsyncOperation(() => isDone);
		}

		public void Dispose() { cancel.Cancel(); }
	}
}
