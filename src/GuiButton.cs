/*
 * Turns a GUITexture into a clickable button. Start converts the object's position from screen
 * fractions to pixels and adds the texture's pixel inset, fixing the button rectangle once. Each
 * frame, Update tests a left-button press against that rectangle and sends OnClick to this
 * object's components.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public class GuiButton : MonoBehaviour {
    private Vector2 pos;
    private Vector2 size;
    private Vector2 offset;
    GUITexture texture;

    void Start()
    {
        Vector3 pos3d = transform.position;
        // For example, an x of 0.5 on an 800-pixel-wide screen gives 400.
        pos = new Vector2(pos3d.x * Screen.width, pos3d.y * Screen.height);

        texture = GetComponent<GUITexture>();
        size = new Vector2(texture.pixelInset.width, texture.pixelInset.height);
        offset = new Vector2(texture.pixelInset.x, texture.pixelInset.y);

        pos = pos + offset;
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0) && isInside(Input.mousePosition))
        {
            print(Time.time + "clicou");
			gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }
    }

    bool isInside(Vector2 point)
    {
        // The comparisons are strict, so a press exactly on an edge is outside.
        return (point.x > pos.x && point.x < pos.x + size.x && point.y > pos.y && point.y < pos.y + size.y);
    }
}
