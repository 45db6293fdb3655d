// Stand-in for Volley's com.android.volley.RequestQueue (Xamarin binding
// Com.Android.Volley.RequestQueue): network threads that send the requests over HTTP and deliver
// the results on the UI thread.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using Android.OS;

namespace Com.Android.Volley
{
    /// <summary>
    /// Requests wait in the order they were added; each of the network threads takes the next,
    /// sends it, lets the request parse the answer and posts the result to the UI thread's looper.
    /// </summary>
    public class RequestQueue : Java.Lang.Object
    {
        const int NetworkThreadCount = 4;
        static readonly string[] MethodNames = { "GET", "POST", "PUT", "DELETE", "HEAD", "OPTIONS", "TRACE", "PATCH" };
        static readonly HttpClient client = new HttpClient();

        readonly BlockingCollection<Request> waiting = new BlockingCollection<Request>();
        readonly Handler delivery = new Handler(Looper.MainLooper);

        /// <summary>
        /// Calling Start again adds four more threads in this stub; Volley's Start first stops any
        /// running dispatchers.
        /// </summary>
        public void Start()
        {
            for (int i = 0; i < NetworkThreadCount; i++)
                new Thread(Dispatch) { IsBackground = true, Name = "Volley network " + i }.Start();
        }

        public Request Add(Request request)
        {
            waiting.Add(request);
            return request;
        }

        void Dispatch()
        {
            foreach (Request request in waiting.GetConsumingEnumerable())
            {
                if (request.IsCanceled)
                    continue;

                Response response;
                try
                {
                    // Every request goes straight to the network once, with no response cache and
                    // no retry policy, unlike Volley, which serves cached answers through a cache
                    // thread and retries requests that time out.
                    response = request.Parse(Perform(request));
                }
                catch (VolleyError error)
                {
                    response = Response.Error(error);
                }
                catch (Exception e)
                {
                    response = Response.Error(new VolleyError(e.Message));
                }

                delivery.Post(() =>
                {
                    if (request.IsCanceled)
                        return;
                    if (response.IsSuccess)
                        request.Deliver(response.Result);
                    else
                        request.DeliverError(response.Failure);
                });
            }
        }

        static NetworkResponse Perform(Request request)
        {
            byte[] body = request.GetBody();
            string method = request.Method >= 0 ? MethodNames[request.Method] : (body != null ? "POST" : "GET");
            using (HttpRequestMessage message = new HttpRequestMessage(new HttpMethod(method), request.Url))
            {
                if (body != null)
                {
                    message.Content = new ByteArrayContent(body);
                    message.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(request.BodyContentType);
                }

                using (HttpResponseMessage answer = client.Send(message))
                using (MemoryStream data = new MemoryStream())
                {
                    answer.Content.ReadAsStream().CopyTo(data);
                    Dictionary<string, string> headers = new Dictionary<string, string>();
                    foreach (KeyValuePair<string, IEnumerable<string>> header in answer.Headers)
                        headers[header.Key] = string.Join(", ", header.Value);
                    foreach (KeyValuePair<string, IEnumerable<string>> header in answer.Content.Headers)
                        headers[header.Key] = string.Join(", ", header.Value);

                    NetworkResponse response = new NetworkResponse((int)answer.StatusCode, data.ToArray(), headers);
                    if (!answer.IsSuccessStatusCode)
                        throw new VolleyError("HTTP " + response.StatusCode + " for " + request.Url, response);
                    return response;
                }
            }
        }
    }
}
