using UnityEngine;

/// <summary>
/// UniWebView helper class which contains all kinds of useful methods.
/// </summary>
public class UniWebViewHelper
{
  /// <summary>
  /// Read live on each call, so the value follows rotation and resizing.
  /// </summary>
  public static int screenHeight {
    get {
      return Screen.height;
    }
  }

  public static int screenWidth {
    get {
      return Screen.width;
    }
  }
}
