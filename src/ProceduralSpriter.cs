/*
 * Maps three channel levels, each set through its own setter, to an opaque color on a UI Image,
 * recomputing the color after every change.
 */
using UnityEngine.UI;
using UnityEngine;

public class ProceduralSpriter : MonoBehaviour
{

    public Image img;

    private float r;
    private float g;
    private float b;

    public void setR(float v)
    {
        r = v;
        UpdtImage();
    }
    public void setG(float v)
    {
        g = v;
        UpdtImage();
    }
    public void setB(float v)
    {
        b = v;
        UpdtImage();
    }

    private void UpdtImage()
    {
        if(img == null)
        {
            img = GetComponent<Image>();
        }

        float w = Mathf.Min(r, Mathf.Min(g, b));

        // Each channel is one plus its level minus the larger other level, clamped to 0..1; e.g.
        // r=1, g=0.5, b=0 gives rt=1, gt=0.5, bt=0.
        float rt = 1 + r - (g > b ? g : b);
        rt = rt > 1 ? 1 : rt < 0 ? 0 : rt;

        float gt = 1 + g - (r > b ? r : b);
        gt = gt > 1 ? 1 : gt < 0 ? 0 : gt;

        float bt = 1 + b - (r > g ? r : g);
        bt = bt > 1 ? 1 : bt < 0 ? 0 : bt;

        // The smallest level is subtracted from every channel.
        img.color = new Color(rt - w, gt - w, bt - w, 1);
    }
}
