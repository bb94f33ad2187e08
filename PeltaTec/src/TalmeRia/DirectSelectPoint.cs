/*
 * Holds a mask ID and a point index together as one value.
 */
namespace TalmeRia
{
    public struct DirectSelectPoint
	{
		public int maskID;
		public int pointIndex;

		public DirectSelectPoint(int id, int index)
		{
			maskID = id;
			pointIndex = index;
		}

	}
}
