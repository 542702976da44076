/*
 * On each collision with an object named Target, reports seconds since Start to the web view demo,
 * flagging only the first such hit as first.
 */
using UnityEngine;

public class UniWebViewCube: MonoBehaviour {

  public UniWebDemo webViewDemo;
  float startTime;
  bool firstHit = true;
  
  // Use this for initialization
  void Start () {
    startTime = Time.time;
  }

  void OnCollisionEnter(Collision col) {
    if (col.gameObject.name == "Target") {
      webViewDemo.ShowAlertInWebview(Time.time - startTime, firstHit);
      firstHit = false;
    }
  }

}
