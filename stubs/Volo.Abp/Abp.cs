// Stand-in for the ABP framework (Volo.Abp): argument checks, soft delete and business exceptions, written from their callers here.
using System;

namespace Volo.Abp
{
    public static class Check
    {
        public static T NotNull<T>(T value, string parameterName)
        {
            if (value == null) throw new ArgumentNullException(parameterName);
            return value;
        }

        public static string NotNullOrWhiteSpace(string value, string parameterName)
        {
            if (string.IsNullOrWhiteSpace(value)) throw new ArgumentException($"{parameterName} can not be null, empty or white space.", parameterName);
            return value;
        }

        /// <summary>
        /// Unlike ABP, whose version takes a nullable T and also rejects null, this stub checks
        /// only for the default value.
        /// </summary>
        public static T NotDefaultOrNull<T>(T value, string parameterName) where T : struct
        {
            if (value.Equals(default(T))) throw new ArgumentException($"{parameterName} has its default value.", parameterName);
            return value;
        }
    }

    public interface ISoftDelete
    {
        bool IsDeleted { get; set; }
    }

    public class BusinessException : Exception
    {
        public string Code { get; }

        public BusinessException(string code = null, string message = null) : base(message)
        {
            Code = code;
        }
    }
}
