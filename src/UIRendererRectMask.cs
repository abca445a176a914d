/*
 * Sends the screen area covered by a RectTransform to a material's "_Rect" vector as normalized x,
 * y, width and height. Awake fills in the unset graphic and material, caches the parent canvas and
 * pushes a first value. Update then recomputes it when the mask transform reports a change or the
 * canvas renders through a camera.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIRendererRectMask : MonoBehaviour
{
    [SerializeField] public RectTransform uiMaskRectTransform;
    [SerializeField] protected Graphic rendererElement;
    [SerializeField] protected Material uiMaterial;

    protected Canvas _canvas;

    private void Awake()
    {
        if(rendererElement == null)
        {
            rendererElement = GetComponent<Graphic>();
        }
        if(uiMaterial == null)
        {
            uiMaterial = rendererElement.material;
        }
        _canvas = GetComponentInParent<Canvas>();
        UpdateMask();
    }
    protected virtual void Reset()
    {
        if (rendererElement == null)
        {
            rendererElement = GetComponent<Graphic>();
        }
    }
    private void Update()
    {
        if (uiMaskRectTransform != null)
        {
            // With a camera canvas, the screen position also depends on the camera, so the rect is
            // recomputed on every Update.
            if(uiMaskRectTransform.hasChanged || 
               (_canvas != null && _canvas.renderMode == RenderMode.ScreenSpaceCamera))
            {
                UpdateMask();
            }
        }
    }

    private void UpdateMask()
    {
        if(uiMaskRectTransform == null || uiMaterial == null)
        {
            return;
        }

        // Overlay needs a null camera.
        Camera cam = _canvas?.renderMode == RenderMode.ScreenSpaceOverlay ? null : _canvas?.worldCamera ?? Camera.main;

        // Obtener cantonadas do RectTransform (coordenadas normalizadas 0-1)
        Vector2 bottomLeft = WorldToNormalizedScreen(uiMaskRectTransform.TransformPoint(uiMaskRectTransform.rect.min), cam);
        // rect.min and rect.max are local corners; TransformPoint turns them into world points
        // before projection.
        Vector2 topRight = WorldToNormalizedScreen(uiMaskRectTransform.TransformPoint(uiMaskRectTransform.rect.max), cam);

        // Crear vector Rect (xywh)
        Vector4 maskRect = new Vector4(
            bottomLeft.x,
            bottomLeft.y,
            topRight.x - bottomLeft.x,
            topRight.y - bottomLeft.y
        );

        // For example, corners (0.25,0.25) and (0.75,0.5) give (0.25,0.25,0.5,0.25).
        uiMaterial.SetVector("_Rect", maskRect);
    }

    private Vector2 WorldToNormalizedScreen(Vector3 worldPos, Camera camera)
    {
        Vector2 screenPoint = RectTransformUtility.WorldToScreenPoint(camera, worldPos);
        // Points on screen map to 0–1, and points off screen fall outside that range.
        screenPoint.x /= Screen.width;
        screenPoint.y /= Screen.height;
        return screenPoint;
    }
}
