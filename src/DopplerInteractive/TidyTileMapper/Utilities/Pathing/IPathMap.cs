/*
 * Grid map for pathing: width, height, and walkability queries per x, y, z cell.
 */
namespace DopplerInteractive.TidyTileMapper.Utilities.Pathing
{
	public interface IPathMap
	{
		int GetMapWidth();

		int GetMapHeight();

		bool IsWalkable(int x, int y, int z, bool pathOverAllBlocks);
	}
}
