/*
 * Holds a list of float boxes and finds the first one whose dock state container equals the given
 * control, returning null if none matches.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalmeRia.Docking
{
	public class Floats : List<IFloatBox>
	{
		#region Methods
		public IFloatBox Find( Control container )
		{
			foreach( FloatBox b in this )
			{
				if( b.DockState.Container.Equals( container ) )
				{
					return b;
				}
			}
			return null;
		}
		#endregion
	}
}
