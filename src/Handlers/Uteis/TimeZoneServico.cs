/*
 * Obtains the current date and time from remote web endpoints that return JSON with the date split
 * into separate text fields. Utc fetches once, while Brasil retries until it gets a usable answer.
 * Both hand the response to TratarTimeZone, which rebuilds a DateTime from the fields.
 */
using Newtonsoft.Json;
using System;
using System.Net;
using System.Threading;
using System.Linq;
using System.Globalization;

namespace BootWhats.Handlers.Uteis
{
    public class TimeZoneServico
    {
        /// <summary>
        /// Makes one attempt only; network or parse errors reach the caller.
        /// </summary>
        public static DateTime Utc()
        {
            DateTime Retorno = new DateTime();

            using (var webClient = new WebClient())
            {
                var response = webClient.DownloadString(CaminhoLocal.Endereco("https://script.googleusercontent.com/macros/echo?user_content_key=YOUR_UTC_USER_CONTENT_KEY&lib=YOUR_SCRIPT_LIBRARY_ID"));

                Retorno = TratarTimeZone(response);
            }

            return Retorno;

        }

        /// <summary>
        /// Loops until a response without "forbidden" parses, sleeping 100 ms before each retry.
        /// There is no retry limit, so the calling thread blocks until the endpoint answers usably.
        /// </summary>
        public static DateTime Brasil()
        {
            DateTime Retorno = new DateTime();

            bool tentarNovamente = false;

            do
            {
                if (tentarNovamente)
                    Thread.Sleep(100);

                try
                {
                    using (var webClient = new WebClient())
                    {
                        var response = webClient.DownloadString(CaminhoLocal.Endereco("https://script.googleusercontent.com/macros/echo?user_content_key=YOUR_BRASIL_USER_CONTENT_KEY&lib=YOUR_SCRIPT_LIBRARY_ID"));

                        if (response.Contains("forbidden"))
                        {
                            tentarNovamente = true;
                        }
                        else
                        {
                            Retorno = TratarTimeZone(response);
                            tentarNovamente = false;
                        }

                    }
                }
                catch (Exception)
                {
                    tentarNovamente = true;
                }

            } while (tentarNovamente);

            return Retorno;

        }

        /// <summary>
        /// Joins the fields as "month/day/year h:m:s" and parses them with the invariant culture, so
        /// the result does not depend on the current culture. For example, day 5, month 3, hours 14,
        /// minutes 7 and seconds 9 give "3/5/&lt;year&gt; 14:7:9", read as 5 March. A
        /// text that does not parse throws, which Brasil catches and retries.
        /// </summary>
        static DateTime TratarTimeZone(string response)
        {
            DateTime Retorno = new DateTime();

            var timeZone = JsonConvert.DeserializeObject<TimeZoneResponseV2>(response);

            DateTime agora = Convert.ToDateTime(timeZone.month + "/" + timeZone.day + "/" + timeZone.year + " " + timeZone.hours + ":" + timeZone.minutes + ":" + timeZone.seconds, CultureInfo.InvariantCulture);

            Retorno = agora;

            return Retorno;
        }

        class TimeZoneResponse
        {
            public string week_number { get; set; }
            public string utc_offset { get; set; }
            public string unixtime { get; set; }
            public string timezone { get; set; }
            public string datetime { get; set; }
            public string abbreviation { get; set; }
        }

        /// <summary>
        /// Property names match the JSON keys directly, since no attributes rename them; each part
        /// stays text until TratarTimeZone joins them.
        /// </summary>
        class TimeZoneResponseV2
        {
            public string day { get; set; }
            public string month { get; set; }
            public string year { get; set; }
            public string hours { get; set; }
            public string minutes { get; set; }
            public string seconds { get; set; }
            public string fulldate { get; set; }
        }
    }
}
