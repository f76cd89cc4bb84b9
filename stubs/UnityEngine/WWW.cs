// Stand-in for the Unity engine (not in this repository): WWW (a real HTTP GET, or POST of a WWWForm, on a background task; yieldable) and WWWForm.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public void AddField(string fieldName, int i)
		{
			AddField(fieldName, i.ToString());
		}
	}

	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task request;
		string body = "";
		string failure;

		public WWW(string url) : this(url, null)
		{
		}

		public WWW(string url, WWWForm form)
		{
			this.url = url;
			request = Task.Run(() => Send(url, form));
		}

		async Task Send(string url, WWWForm form)
		{
			try
			{
				HttpResponseMessage response = form == null
					? await client.GetAsync(url)
					: await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
				body = await response.Content.ReadAsStringAsync();
				if (!response.IsSuccessStatusCode)
				{
					failure = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				failure = e.Message;
			}
		}

		public string url { get; private set; }

		public bool isDone
		{
			get { return request.IsCompleted; }
		}

		// The response body ("" until done).
		public string text
		{
			get { return isDone ? body : ""; }
		}

		// null on success; the status ("404 Not Found") or the failure otherwise.
		public string error
		{
			get { return isDone ? failure : null; }
		}

		// A coroutine that yields this waits until the request is done; each frame gives it up to a second of real time.
		public override bool keepWaiting
		{
			get { return !request.Wait(1000); }
		}

		public void Dispose()
		{
		}
	}
}
