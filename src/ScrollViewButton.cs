/*
 * Shows the left and right scroll arrows of a menu panel depending on the panel's current
 * world-space x position, and moves the panel when an arrow is clicked. Update re-evaluates both
 * arrows every frame, so their visibility always follows wherever the panel currently sits. Each
 * click sets the panel's x directly to a Mathf.Lerp between fixed end points, using the current
 * lerpPre fraction.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollViewButton : MonoBehaviour
{
    public Button leftButton;
    public Button rightButton;
    public RectTransform PanelRectTransform;
    public bool IsClickButton = false;
    private float lerpPre = 0f;
    private float timer = 0f;

    void Start()
    {
        // These states only last until the first Update, which recomputes both arrows from the
        // panel position.
        leftButton.gameObject.SetActive(false);
        rightButton.gameObject.SetActive(true);
    }
    void Update()
    {
        ShowLeftButton();
        ShowRightButton();
        if (IsClickButton)
        {
            timer += Time.deltaTime;
            lerpPre = timer / 10f;//10秒
            if (lerpPre >= 1f)
            {
                IsClickButton = false;
            }
        }
    }
    public void ShowLeftButton()
    {
        float currentPosX = PanelRectTransform.position.x;
        // Both bounds are exclusive. For example, x = 100 shows the left arrow, while x = 156 or x
        // = -16 hides it.
        if (currentPosX < 156 && currentPosX > -16)
        {
            leftButton.gameObject.SetActive(true);
        }
        else
        {
            leftButton.gameObject.SetActive(false);
        }
    }
    public void ShowRightButton()
    {
        float currentPosX = PanelRectTransform.position.x;

        // Again exclusive on both ends. For example, x = 800 shows the right arrow, while x = 2500
        // exactly hides it.
        if (currentPosX > 717 && currentPosX < 2500)
        {
            rightButton.gameObject.SetActive(true);
        }
        else
        {
            rightButton.gameObject.SetActive(false);
        }
    }

    public void ClickOnRightButton()
    {
        IsClickButton = true;
        // Mathf.Lerp clamps lerpPre to the range 0 to 1. A fraction of 0 puts the panel at x =
        // 2500, and 0.5 gives 2500 − 3000 × 0.5 = 1000.
        float posX = Mathf.Lerp(2500, -500, lerpPre);
        PanelRectTransform.position = new Vector3(posX, PanelRectTransform.position.y, PanelRectTransform.position.z);
    }

    public void ClickOnLeftButton()
    {
        IsClickButton = true;
        // This runs the opposite way: a fraction of 0 gives x = -500, and 0.5 gives -500 + 3000 ×
        // 0.5 = 1000.
        float posX = Mathf.Lerp(-500, 2500, lerpPre);
        PanelRectTransform.position = new Vector3(posX, PanelRectTransform.position.y, PanelRectTransform.position.z);
    }
}
