using SimpleSpritePacker;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LibraryTests : Play
{
	// The iTween sample's two labels and its link button, which opens the address.
	[Fact]
	public void ITweenSample()
	{
		Do("load iTweenSample");
		Assert.Equal(-1, Application.loadedLevel);
		Assert.Equal(3, GUI.drawn.Count);
		Assert.StartsWith("iTween can spin", GUI.drawn[0]);
		Assert.StartsWith("iTween works with C#", GUI.drawn[1]);
		Assert.Contains("OpenURL http://itween.pixelplacement.com", Log("click http://itween.pixelplacement.com"));
	}

	static Sprite Sprite(string name, int w, int h) { return UnityEngine.Sprite.Create(new Texture2D(w, h) { name = name }, new Rect(0, 0, w, h), Vector2.one); }

	// The name comes from the target sprite, else the source; the size from the source, else the target; entries sort by name.
	[Fact]
	public void NamesSizesAndOrder()
	{
		SPSpriteInfo texture = new SPSpriteInfo { source = new Texture2D(32, 16) { name = "b" }, targetSprite = Sprite("a", 8, 8) };
		SPSpriteInfo sprite = new SPSpriteInfo { source = Sprite("c", 4, 2) };
		SPSpriteInfo target = new SPSpriteInfo { targetSprite = Sprite("d", 6, 3) };
		SPSpriteInfo empty = new SPSpriteInfo { source = new AudioClip { name = "e" } };
		Assert.Equal("a", texture.name);
		Assert.Equal("c", sprite.name);
		Assert.Equal(new Vector2(32, 16), texture.sizeForComparison);
		Assert.Equal(new Vector2(4, 2), sprite.sizeForComparison);
		Assert.Equal(new Vector2(6, 3), target.sizeForComparison);
		Assert.Equal(Vector2.zero, empty.sizeForComparison);
		Assert.Equal("", new SPSpriteInfo().name);
		SPSpriteInfo[] all = { target, sprite, empty, texture };
		System.Array.Sort(all);
		Assert.Equal(new[] { texture, sprite, target, empty }, all);
	}
}
