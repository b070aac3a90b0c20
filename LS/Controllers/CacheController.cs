/*
 * Caches a value for one minute under "LS." plus the item name. Whichever item is asked for, a
 * miss stores License.Load().
 */
using System;
using System.Web;
using LS.Enums;

namespace LS.Controllers
{
    public static class CacheController
    {
        public static object GetFromCache(CacheItem item)
        {
            var key = "LS." + item;
            var value = HttpRuntime.Cache[key];
            if (value == null)
            {
                value = License.Load();
                HttpRuntime.Cache.Insert(key, value, null, DateTime.UtcNow.AddMinutes(1), System.Web.Caching.Cache.NoSlidingExpiration);
            }
            return value;
        }
    }
}
