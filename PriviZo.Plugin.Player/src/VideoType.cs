namespace PriviZo.Plugin
{
	/// <summary>
	/// 影片类型枚举
	/// </summary>
	public enum VideoType
	{
		/// <summary>
		/// 电影
		/// </summary>
		[System.ComponentModel.Description("电影")]
		Movie = 1,

		/// <summary>
		/// 电视剧
		/// </summary>
		[System.ComponentModel.Description("电视剧")]
		TV = 2,

		/// <summary>
		/// 综艺节目
		/// </summary>
		[System.ComponentModel.Description("综艺节目")]
		Program = 3,

		/// <summary>
		/// 其他
		/// </summary>
		[System.ComponentModel.Description("其他")]
		Other = 4
	}
}
