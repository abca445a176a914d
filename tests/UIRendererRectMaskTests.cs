/*
 * Checks that UIRendererRectMask writes its mask's rectangle into the Graphic material's _Rect
 * vector as fractions of the stub screen, on Awake and on Update. Each test gets a fresh object
 * holding a Graphic, a Canvas and the script, with no mask assigned yet.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UIRendererRectMaskTests
{
    readonly GameObject gameObject = new();
    readonly Material material = new();
    readonly RectTransform mask = new() { rect = new Rect(0, 0, 960, 540), position = new Vector3(480, 270, 0) };
    /// <summary>
    /// Mask min corner (0,0) moved to (480,270) gives 480/1920 and 270/1080, and its size 960 by
    /// 540 gives 0.5 and 0.5.
    /// </summary>
    readonly Vector4 centred = new(0.25f, 0.25f, 0.5f, 0.5f);
    readonly Canvas canvas;
    readonly UIRendererRectMask script;
    Vector4 rect => material.GetVector("_Rect");

    public UIRendererRectMaskTests()
    {
        gameObject.AddComponent<Graphic>().material = material;
        canvas = gameObject.AddComponent<Canvas>();
        script = gameObject.AddComponent<UIRendererRectMask>();
    }

    [Fact]
    public void AwakeWritesMaskRectAsScreenFractions()
    {
        script.uiMaskRectTransform = mask;
        gameObject.SendMessage("Awake");
        Assert.Equal(centred, rect);
    }

    [Fact]
    public void UpdateWritesOnChangeOrScreenSpaceCamera()
    {
        gameObject.SendMessage("Awake");
        // With no mask, nothing is written, so the stub returns the zero vector.
        Assert.Equal(default, rect);
        script.uiMaskRectTransform = mask;
        gameObject.SendMessage("Update");
        Assert.Equal(centred, rect);
        // Cleared so that the move goes unnoticed; only the ScreenSpaceCamera mode then rewrites
        // it, with y 0/1080.
        mask.hasChanged = false;
        mask.position = new Vector3(480, 0, 0);
        gameObject.SendMessage("Update");
        Assert.Equal(centred, rect);
        canvas.renderMode = RenderMode.ScreenSpaceCamera;
        gameObject.SendMessage("Update");
        Assert.Equal(new Vector4(0.25f, 0, 0.5f, 0.5f), rect);
    }
}
