// Stand-in for the XTime platform's shared parts: its enums, JSON helper and id helper, written from their callers here.
using System;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;

namespace QuaviNia.XTime.Enum
{
    /// <summary>打开位置</summary>
    public enum TargetType
    {
        Self = 0,
        ShellPage = 1
    }

    /// <summary>状态</summary>
    public enum Status
    {
        Disable = 0,
        Enable = 1
    }
}

namespace QuaviNia.XTime.Helper
{
    public static class JsonHelper
    {
        private static readonly JsonSerializerOptions Options = new() { Encoder = JavaScriptEncoder.Create(UnicodeRanges.All) };

        public static string SerializeObject(object value) => JsonSerializer.Serialize(value, value.GetType(), Options);
    }
}

namespace QuaviNia.XTime.Common.Helper.IdHelp
{
    /// <summary>Rising, unique ids: milliseconds since 1970 shifted by 12 bits, counted on within one millisecond.</summary>
    public class IdWorkHelper
    {
        private static readonly object Sync = new();
        private static long _lastId;

        public static IdWorkHelper Create() => new();

        public long NextId()
        {
            lock (Sync)
            {
                _lastId = Math.Max(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() << 12, _lastId + 1);
                return _lastId;
            }
        }

        /// <summary>业务单号：日期加id，不超过32位</summary>
        public static string CreateBusinessNo(string id) => DateTime.Now.ToString("yyyyMMdd") + id;
    }
}
