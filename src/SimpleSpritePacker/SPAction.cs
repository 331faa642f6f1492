using UnityEngine;


namespace SimpleSpritePacker
{
	/// <summary>
	/// Describes an add/remove request for a sprite to the packer.
	/// </summary>
	[System.Serializable]
	public class SPAction
	{
		/// <summary>
		/// Type of action to perform.
		/// </summary>
		public enum ActionType
		{
			/// <summary>
			/// Add the sprite.
			/// </summary>
		    Sprite_Add,
			
			/// <summary>
			/// Remove the sprite.
			/// </summary>
		    Sprite_Remove
		}

		/// <summary>
		/// The action type.
		/// </summary>
		public ActionType actionType;

		/// <summary>
		/// The resource to add/remove. This can be a Texture2D or a Sprite.
		/// </summary>
	    public Object resource;

		/// <summary>
		/// The sprite info generated. This is filled automatically.
		/// </summary>
		public SPSpriteInfo spriteInfo;
	}	
}
