// Stands in for the Office core interop types (Microsoft.Office.Core) that Excel's COM interface takes:
// Excel, a host program driven by COM, is not on this machine. Only what ExcelOperator uses.
namespace Microsoft.Office.Core
{
	public enum MsoTriState
	{
		msoTrue = -1,
		msoFalse = 0
	}
}
