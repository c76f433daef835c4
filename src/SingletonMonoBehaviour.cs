using UnityEngine;

/// <summary>
/// Derived classes register in OnEnable and clear in OnDisable, so instance is null while the
/// component is disabled. A second enabled copy logs an error but still takes over the slot.
/// </summary>
public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour {
	protected static T _instance;
	public static T instance {
		get { return _instance; }
	}
	/// <summary>
	/// Replace the Awake() method with this in derived classes
	/// </summary>
	protected virtual void OnEnable () {
		//If _instance already exists and it's not this:
		if (_instance != null) Debug.LogErrorFormat ("{0}. Only 1 instance of singleton is allowed!",GetType().Name);
		_instance = this as T;
	}
	/// <summary>
	/// Clearing here means disabling any copy nulls instance, even if another copy registered
	/// later.
	/// </summary>
	protected virtual void OnDisable() {
		if (_instance == null) Debug.LogErrorFormat ("{0}.  Instance should not be null!",GetType().Name);
		_instance = null;
	}
}
