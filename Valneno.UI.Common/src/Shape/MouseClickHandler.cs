using System.Windows.Forms;

namespace Valneno.UI.Common.Shape
{
	/// <summary>
	/// Raised by BaseShape.OnMouseClick; sender is the shape.
	/// </summary>
	public delegate void MouseClickHandler(object sender, MouseEventArgs e);

	/// <summary>
	/// Raised by BaseShape.OnMouseDoubleClick; sender is the shape.
	/// </summary>
	public delegate void MouseDoubleClickHandler(object sender, MouseEventArgs e);
}
