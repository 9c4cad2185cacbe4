using System.Windows.Forms;

namespace MovableController {
	/// <summary>
	/// 选择里的部分
	/// </summary>
	public enum LocationKind {
		/// <summary>
		/// 选择里的部分
		/// </summary>
        None=0,
		/// <summary>
		/// 控件的内侧
		/// </summary>
        Inner,
		/// <summary>
		/// 控件的外侧
		/// </summary>
        Outer,
		/// <summary>
		/// 上侧
		/// </summary>
        Upper,
		/// <summary>
		/// 右上侧
		/// </summary>
        UpperRight,
		/// <summary>
		/// 右侧
		/// </summary>
        Right,
		/// <summary>
		/// 右下侧
		/// </summary>
        LowerRight,
		/// <summary>
		/// 下侧
		/// </summary>
        Lower,
		/// <summary>
		/// 左下侧
		/// </summary>
        LowerLeft,
		/// <summary>
		/// 左侧
		/// </summary>
        Left,
		/// <summary>
		/// 左上侧
		/// </summary>
        UpperLeft
    };
}
