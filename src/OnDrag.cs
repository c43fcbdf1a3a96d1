/*
 * Lets a UI object be dragged horizontally between two fixed x limits and, on release, snaps it
 * with a 0.3 second position tween to one of three x anchors. Drag events come from
 * EventTriggerListener, and a release more than range away from the current anchor changes the
 * index and reports it through effectiveDrag.
 */
using UnityEngine;
using XLua;
[LuaCallCSharp(GenFlag.No)]
public class OnDrag : MonoBehaviour {

    [CSharpCallLua]
    public delegate void VoidDelegate(int num);

    float y;
    float[] x;
    public int currentIndex;
    private int range;
    public VoidDelegate effectiveDrag;

    void Awake()
    {
        EventTriggerListener.Get(this.gameObject).onDrag += Drag;
        EventTriggerListener.Get(this.gameObject).onEndDrag += EndDrag;
        y = this.transform.localPosition.y;
        // Anchors are the right limit, the starting x and the left limit. Drag uses the first and
        // last as bounds.
        x = new float[] { -189, this.transform.localPosition.x, -1389};
        // currentIndex is 1-based, so 2 selects the starting x at x[1].
        currentIndex = 2;
        range = 100;
    }
    void Drag(GameObject go, Vector2 v)
    {
        float f = this.transform.localPosition.x + v.x;
        if (f > x[0] || f<x[2])
        {
            return;
        }
        this.transform.localPosition = new Vector3(this.transform.localPosition.x + v.x, y, 0);
    }

    void EndDrag(GameObject go, Vector2 v)
    {
        // Example: the anchor is -789 and the object is released at -650. The distance is 139,
        // which is above 100 and positive, so the index goes from 2 to 1 and the object snaps to
        // -189.
        float distance=this.transform.localPosition.x-x[currentIndex-1];
        if (Mathf.Abs(distance) > range)
        {   
            if(distance>0)
            {
                currentIndex--;
            }
            else
            {
                currentIndex++;
            }
            if (effectiveDrag != null)
            {
                effectiveDrag(currentIndex);
            }
        }
        TweenPosition.Begin(base.gameObject, this.gameObject.transform.localPosition, new Vector3(x[currentIndex-1], y, 0), 0.3f, TweenType.EasyOut);
    }
}
