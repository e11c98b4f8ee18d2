using System.Drawing;

namespace Valneno.UI.Common.Shape2
{
	/// <summary>
	/// A shape that lays itself out, draws itself with its children and tells whether it holds a point.
	/// </summary>
	public interface IShape
	{
		void Layout();

		void Draw(Graphics graphic);

		bool ContainsPoint(Point p);
	}
}
