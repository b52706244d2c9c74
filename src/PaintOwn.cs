using UnityEngine;

public class PaintOwn : MonoBehaviour
{
    //브러시가 다루는 영역
    public float radius;

    //칠해지는 색
    public Color mColor;

    //무엇이 칠해지는지 ? texture info
    RaycastHit2D hitInfo;

    //시작시 초기화
    void Start()
    {

    }


    void Update()
    {
        // Paints only while the pointer is pressed.
        if (!Input.GetMouseButton(0))
        {
            return;
        }
        Vector2 pixel = PointerPixel();
        GetComponent<SpriteRenderer>().sprite.texture.SetPixel((int)pixel.x, (int)pixel.y,mColor);
        // Apply uploads the SetPixel change to the GPU; without it the edit is not drawn.
        GetComponent<SpriteRenderer>().sprite.texture.Apply();
    }


    /// <summary>
    /// The pointer's pixel on the sprite's texture: its offset from the object, in the sprite's pixels
    /// per unit, from the sprite's pivot in its rect.
    /// </summary>
    Vector2 PointerPixel()
    {
        Sprite sprite = GetComponent<SpriteRenderer>().sprite;
        Vector3 local = transform.InverseTransformPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
        return new Vector2(sprite.rect.x + sprite.pivot.x + local.x * sprite.pixelsPerUnit, sprite.rect.y + sprite.pivot.y + local.y * sprite.pixelsPerUnit);
    }

    public Texture2D CopyTexture2D(Texture2D copiedTexture2D)
    {
        Texture2D texture = new Texture2D(copiedTexture2D.width, copiedTexture2D.height);
        texture.filterMode = FilterMode.Bilinear;
        texture.wrapMode = TextureWrapMode.Clamp;
        texture.SetPixels(copiedTexture2D.GetPixels());
        Vector2 pixel = PointerPixel();
        texture.SetPixel((int)pixel.x, (int)pixel.y, mColor);
        texture.Apply();
        return texture;
    }

    public void UpdateTexture()
    {
        SpriteRenderer spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        Texture2D texture = CopyTexture2D(spriteRenderer.sprite.texture);
        // Read the name first, so it can be carried over to the replacement sprite.
        string spriteName = spriteRenderer.sprite.name;
        // The new sprite keeps the old rect but pivots at its centre.
        spriteRenderer.sprite = Sprite.Create(texture, spriteRenderer.sprite.rect, new Vector2(0.5f, 0.5f));
        spriteRenderer.sprite.name = spriteName;
    }
}
