/*
 * Holds one puzzle level. Its grid size, colors, move boxes and forward and reverse paths are read
 * from and written to a Hashtable. The player's star and step results are moved separately by
 * SetPrefs and GetPrefs.
 */
using System.Collections;

namespace GameData
{
	public class Level
	{
		public Level Next;
		public int StageIndex;
		public int GlobalId;
		
		public int Id;
		public bool Star;
		public int Steps;
		public int BestSteps;

		public int Width;
		public int Height;
		public int[] Colors;
		public int[] MoveBoxes;
		public int StartBox;
		public int[] Path;
		public int ReverseStartBox;
		public int[] ReversePath;

		public Level()
		{
		}

		public Level(Hashtable data)
		{
			Set(data);
		}

		/// <summary>
		/// Fills only the layout fields; Star, Steps and BestSteps are left untouched, so results
		/// loaded through SetPrefs survive a reload of the layout.
		/// </summary>
		public void Set(Hashtable hash)
		{
			Id = hash.ToInt("Id");
            
			Width = hash.ToInt("Width", 3);
			Height = hash.ToInt("Height", 3);

			StartBox = hash.ToInt("StartBox");
			Path = hash["Path"].ToIntArray();

			ReverseStartBox = hash["ReverseStartBox"].ToInt(-1);
			ReversePath = hash["ReversePath"].ToIntArray();

			Colors = hash["Colors"].ToIntArray();
			MoveBoxes = hash["MoveBoxes"].ToIntArray();
		}

		/// <summary>
		/// Writes the same keys that Set reads, so the result can be passed back to Set or to the
		/// Hashtable constructor. The arrays are added by reference, not copied.
		/// </summary>
		public Hashtable ToHashtable()
		{
			Hashtable result = new Hashtable();
			result.Add("Id", Id);
			result.Add("Width", Width);
			result.Add("Height", Height);
			result.Add("StartBox", StartBox);
			result.Add("Path", Path);
			result.Add("ReverseStartBox", ReverseStartBox);
			result.Add("ReversePath", ReversePath);
			result.Add("Colors", Colors);
			result.Add("MoveBoxes", MoveBoxes);
			return result;
		}

		public void SetPrefs(Hashtable hash)
		{
			// A star once set stays set, because a stored zero cannot clear it.
			Star = hash.ToInt("Star") !=0 || Star;
			// Zero means no result yet, so the first stored value is always taken; after that only
			// a smaller step count replaces it, and a stored zero leaves the record.
			if(Steps == 0 || hash.ToInt("Steps") < Steps && hash.ToInt("Steps") != 0)
			{
				Steps = hash.ToInt("Steps"); 
			}

			// Same keep-the-lowest rule as Steps.
			if(BestSteps == 0 || hash.ToInt("BestSteps") < BestSteps && hash.ToInt("BestSteps") != 0)
			{
				BestSteps = hash.ToInt("BestSteps"); 
			}
		}

		public Hashtable GetPrefs()
		{
			Hashtable result = new Hashtable();
			// Star is written as 1 or 0, matching the nonzero test in SetPrefs.
			result.Add("Star", Star ? 1 : 0);
			result.Add("Steps", Steps);
			result.Add("BestSteps", BestSteps);
			return result;
		}
	}
}
