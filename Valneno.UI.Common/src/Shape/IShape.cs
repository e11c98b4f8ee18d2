using System.Drawing;

namespace Valneno.UI.Common.Shape
{
	/// <summary>
	/// A shape that lays itself out and draws itself with its children.
	/// </summary>
	public interface IShape
	{
		void Layout();

		void Draw(Graphics graphic);
	}
}
