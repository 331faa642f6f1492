// Stand-in for Unity's UI (UnityEngine.UI), its EventSystem (UnityEngine.EventSystems) and the social
// platform interfaces (UnityEngine.SocialPlatforms): plain components that hold their values; the
// host clicks a button through Host.Click.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}

	public class Button : Component
	{
		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action>();

			public void AddListener(Action call) { listeners.Add(call); }

			public void Invoke()
			{
				foreach (Action call in listeners.ToArray())
					try {
						call();
					} catch (Exception e) {
						Debug.LogError(e);
					}
			}
		}

		public bool interactable = true;
		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();
		public Image image { get { return GetComponent<Image>(); } }
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		/// <summary>
		/// Always set here; in Unity, current is null until an EventSystem component is enabled in
		/// a scene.
		/// </summary>
		public static EventSystem current = new EventSystem();
		public GameObject currentSelectedGameObject;
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string id, double progress, Action<bool> callback);
		void ShowAchievementsUI();
	}
}
