/*
 * WebClient whose requests use a settable timeout, 15000 milliseconds by default, applied to each
 * request as it is created.
 */
using System;
using System.Net;
using System.ComponentModel;

namespace Welvatro.WebAccess
{
    class WebClientWithTimeout : WebClient
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Timeout { get; set; } = 15000; //15 seconds

        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest lWebRequest = base.GetWebRequest(uri);
            lWebRequest.Timeout = Timeout;
            return lWebRequest;
        }
    }
}
