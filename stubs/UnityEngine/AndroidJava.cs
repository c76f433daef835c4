// Stand-in for an Android device behind Unity's Java bridge. It knows only the classes,
// fields and methods that the scripts call; anything else throws, as a missing Java class or
// method does. The host lists the device's installed packages in installedPackages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public static readonly HashSet<string> installedPackages = new HashSet<string>();

		protected readonly string className;

		internal AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			string method = className + "." + methodName;
			if (method == "android.app.Activity.getPackageManager" && args.Length == 0)
			{
				return (ReturnType)(object)new AndroidJavaObject("android.content.pm.PackageManager");
			}
			if (method == "android.content.pm.PackageManager.getLaunchIntentForPackage" && args.Length == 1)
			{
				return (ReturnType)(object)(installedPackages.Contains((string)args[0]) ? new AndroidJavaObject("android.content.Intent") : null);
			}
			throw new Exception("java.lang.NoSuchMethodError: " + method);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
			if (className != "com.unity3d.player.UnityPlayer") throw new Exception("java.lang.ClassNotFoundException: " + className);
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			if (fieldName != "currentActivity") throw new Exception("java.lang.NoSuchFieldError: " + className + "." + fieldName);
			return (FieldType)(object)new AndroidJavaObject("android.app.Activity");
		}
	}
}
