using UnityEngine;


namespace SimpleSpritePacker
{
	/// <summary>
	/// Information about a sprite added/removed from the packer.
	/// </summary>
	[System.Serializable]
	public class SPSpriteInfo : System.IComparable<SPSpriteInfo>
	{
		/// <summary>
		/// The source resource based on which this was created.
		/// </summary>
		public Object source;
		
		/// <summary>
		/// The target sprite.
		/// </summary>
		public Sprite targetSprite;

		/// <summary>
		/// Name of the added sprite.
		/// </summary>
		/// <value>The name.</value>
		public string name { 
			get { 
				// The target sprite's name comes first, then the source's. With neither set, the
				// name is empty, and such entries compare equal.
				if (targetSprite != null) {
					return targetSprite.name;
				}

				if (source != null) {
					return source.name;
				}

				return string.Empty;
			} 
		}

		/// <summary>
		/// Used for comparison sorts the only.
		/// </summary>
		/// <value>The size for comparison.</value>
		public Vector2 sizeForComparison {
			get {
				// Unlike name, the source comes first here. A source that is neither a Texture2D
				// nor a Sprite gives zero, and targetSprite is not checked.
				if (source != null) {
					if (source is Texture2D) {
						return new Vector2((source as Texture2D).width, (source as Texture2D).height);
					} else if (source is Sprite) {
						return (source as Sprite).rect.size;
					}
				} else if (targetSprite != null) {
					return targetSprite.rect.size;
				}

				return Vector2.zero;
			}
		}

		/// <summary>
		/// Compares to.
		/// </summary>
		/// <param name="other">Other.</param>
	    public int CompareTo(SPSpriteInfo other)
	    {
	        // Sorts by name only, using culture-sensitive string comparison. A null other throws.
	        return this.name.CompareTo(other.name);
	    }
	}	
}
