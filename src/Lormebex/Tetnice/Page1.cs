namespace Lormebex.Tetnice
{
	// The first page holds none of the exam's values.
	public class Page1 : TetnicePage
	{
	}
}
