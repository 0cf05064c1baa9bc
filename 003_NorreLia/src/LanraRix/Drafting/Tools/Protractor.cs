/*
 * Drafting tool whose constructor runs an empty Initialize; it has no other members.
 */
using LanraRix.Drawing;

namespace LanraRix.Drafting.Tools
{
	public class Protractor : Tool
	{
		public Protractor()
		{
			Initialize();
		}

		private void Initialize()
		{
			
		}
	}
}
