using UnityEngine;


namespace VoxelBusters.AssetStoreProductUtility.Internal
{
	/// <summary>
	/// Fixed caption strings. As const values they are compiled into every caller.
	/// </summary>
	internal class Constants : MonoBehaviour 
	{
		#region Constants
		
		internal const string   kCopyrights					= "Copyright © 2015 Sample Studio Ltd. All rights reserved.";

		internal const string	kButtonSkipVersion					= "Skip";
		internal const string	kButtonDownloadFromAssetStore		= "Go To Asset Store";
		internal const string	kButtonDownloadFromOurServer		= "Download";

		#endregion
	}
}
