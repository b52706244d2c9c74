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

        // World coordinates are truncated to int and used directly as pixel indices, e.g. world x
        // 3.7 paints column 3.
        GetComponent<SpriteRenderer>().sprite.texture.SetPixel((int)Camera.main.ScreenToWorldPoint(Input.mousePosition).x, (int)Camera.main.ScreenToWorldPoint(Input.mousePosition).y,mColor);
        // Apply uploads the SetPixel change to the GPU; without it the edit is not drawn.
        GetComponent<SpriteRenderer>().sprite.texture.Apply();
    }


    public Texture2D CopyTexture2D(Texture2D copiedTexture2D)
    {
        Texture2D texture = new Texture2D((int)copiedTexture2D.width, (int)copiedTexture2D.height);
        texture.filterMode = FilterMode.Bilinear;
        texture.wrapMode = TextureWrapMode.Clamp;
        texture.SetPixels(copiedTexture2D.GetPixels());
        texture.SetPixel((int)Camera.main.ScreenToWorldPoint(Input.mousePosition).x, (int)Camera.main.ScreenToWorldPoint(Input.mousePosition).y, mColor);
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
