/*
 * Fetches channel and category data over HTTP, creating and disposing a fresh HttpClient in each
 * call, asking for JSON and deserializing the body with Json.NET. GetLive and GetString turn a
 * non-success status or any exception into the fixed maintenance text. GetChannelHistory turns the
 * same failures into an empty list. The methods share no state and need no particular call order.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Collections.Generic;
using dalrevo.Models;

namespace dalrevo.APIIntegration
{
	public class AllChannels
	{

		/// <summary>
		/// Returns the live channel's video id, or "Server Under Mantinance" on a non-success
		/// status or any exception; callers compare against that exact text.
		/// </summary>
		public static async Task<String> GetLive()
		{
			try {
				using HttpClient client = new HttpClient () { BaseAddress = new Uri ("http://channels-api.example") };
				// Clearing before adding makes application/json the only Accept type sent.
				client.DefaultRequestHeaders.Accept.Clear ();
				client.DefaultRequestHeaders.Accept.Add (new MediaTypeWithQualityHeaderValue ("application/json"));
				using HttpResponseMessage response = await client.GetAsync ("api/v_LiveApplication?appid=12&isactive=true&islive=true");
				if (response.IsSuccessStatusCode) {
					string json = await response.Content.ReadAsStringAsync ();
					// The first live channel's video id; an empty list throws and gives the maintenance text.
					return JsonConvert.DeserializeObject<List<v_LiveApplication>> (json)[0].VedioID;
				} else {
					return "Server Under Mantinance";
				}
			} catch (Exception) {
				// Network errors, timeouts, malformed JSON and an empty channel list all end here.
				return "Server Under Mantinance";
			}
		}

        /// <summary>
        /// Returns every active entry for the same appid as GetLive, live or not, since this query
        /// drops the islive filter; an empty result looks the same as a failure.
        /// </summary>
        public static async Task<List<v_LiveApplication>> GetChannelHistory()
        {
            try
            {
                using HttpClient client = new HttpClient() { BaseAddress = new Uri("http://channels-api.example") };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                using HttpResponseMessage response = await client.GetAsync("api/v_LiveApplication?appid=12&isactive=true");
                if (response.IsSuccessStatusCode)
                {
                    string json = await response.Content.ReadAsStringAsync();
                    // A body of JSON null deserializes to null here, not to an empty list.
                    return JsonConvert.DeserializeObject<List<v_LiveApplication>>(json);
                }
                else
                {
                    return new List<v_LiveApplication>();
                }
            }
            catch (Exception)
            {
                return new List<v_LiveApplication>();
            }
        }

        /// <summary>
        /// Expects the categories body to be a single JSON string literal; an array or object body
        /// makes deserialization throw, which the catch turns into the maintenance text.
        /// </summary>
        public static async Task<String> GetString()
        {
            try
            {
                using HttpClient client = new HttpClient() { BaseAddress = new Uri("http://categories-api.example") };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                using HttpResponseMessage response = await client.GetAsync("api/CategoryTablesses");
                if (response.IsSuccessStatusCode)
                {
                    string json = await response.Content.ReadAsStringAsync();
                    return JsonConvert.DeserializeObject<String>(json);
                }
                else
                {
                    return "Server Under Mantinance";
                }
            }
            catch (Exception)
            {
                return "Server Under Mantinance";
            }
        }
	}
}
