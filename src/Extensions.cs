using System.Collections.Generic;

namespace CALTAVIA.Event {
	/// <summary>
	/// 空值判断的扩展方法
	/// </summary>
	internal static class Extensions {
		/// <summary>
		/// 引用是否为空
		/// </summary>
		public static bool IsNull(this object? obj) => obj == null;

		/// <summary>
		/// 引用是否不为空
		/// </summary>
		public static bool IsNotNull(this object? obj) => obj != null;

		/// <summary>
		/// 集合不为空且至少有一个元素
		/// </summary>
		public static bool IsNotBlank<T>(this ICollection<T>? collection) => collection != null && collection.Count > 0;
	}
}
