/*
 * Dictionary of header name to value. Keys use the default string comparer, so header names are
 * case-sensitive.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Blaze.Framework.Net
{
    public class HttpHeaderCollection : System.Collections.Generic.Dictionary<string, string>
    {
    }
}
