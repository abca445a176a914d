// Does the engine's part: builds the scene, then calls Awake and Update.
using UnityEngine;
using UnityEngine.UI;

var gameObject = new GameObject();
var material = new Material();
gameObject.AddComponent<Graphic>().material = material;
gameObject.AddComponent<Canvas>();
var mask = new RectTransform { rect = new Rect(0, 0, 960, 540), position = new Vector3(480, 270, 0) };
gameObject.AddComponent<UIRendererRectMask>().uiMaskRectTransform = mask;
gameObject.SendMessage("Awake");
System.Console.WriteLine(material.GetVector("_Rect"));
mask.position = new Vector3(0, 0, 0);
gameObject.SendMessage("Update");
System.Console.WriteLine(material.GetVector("_Rect"));
