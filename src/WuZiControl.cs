/*
 * Fades out a shattered piece while it sinks. SetColor sets the starting color and ignores black.
 * Each frame lowers alpha by destroySpeed per second and moves the piece down 0.65 units per
 * second, then destroys it once alpha reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 破碎后的物体属性
/// </summary>
public class WuZiControl : MonoBehaviour
{
        /// <summary>
        /// 消散速度
        /// </summary>
        public float destroySpeed = 0.4f;

    private Color _color;
    private MeshRenderer meshRender;
    private Image WuZiImage;

    void Start()
    {
        meshRender = GetComponentInChildren<MeshRenderer>();
        WuZiImage = gameObject.GetComponentInChildren<Image>();
    }

    /// <summary>
    /// 设置颜色
    /// </summary>
    public void SetColor(Color newColor)
    {
        if (newColor != Color.black)
            _color = newColor;
    }

    void Update()
    {
        // The alpha step is stored back into _color, so a starting alpha of 1 at 0.4 per second
        // lasts 2.5 s. Without an earlier non-black SetColor, alpha is 0 and the first Update
        // destroys the object.
        WuZiImage.color = new Color(_color.r, _color.g, _color.b, _color.a -= destroySpeed * Time.deltaTime);
        Vector3 position = transform.position;
        transform.position = new Vector3(position.x, position.y - Time.deltaTime * 0.65f, position.z);
        if (_color.a <= 0)
            Destroy(gameObject);
    }
}
