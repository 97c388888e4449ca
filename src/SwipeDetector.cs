/*
 * Turns horizontal touch or mouse swipes into moves between three stages, playing the matching
 * animator transitions and sound, saving the new stage and rebinding the character animations. The
 * first instance becomes the shared instance, and later ones destroy their object. Swipes are read
 * only while isOnTop is true; OnTop sets that flag, enables or disables this component and saves
 * it. The saved stage is 0-based, while currentStage is kept one higher and is used to build
 * trigger names such as "1to2".
 */
using UnityEngine;
using UnityEngine.UI;

public class SwipeDetector : MonoBehaviour
{
    /// <summary>
    /// During touch handling fingerUp is the start or last recognised point and fingerDown the
    /// latest position; mouse handling reverses this, with the press in fingerDown and the release
    /// in fingerUp.
    /// </summary>
    private Vector2 fingerDown;
    private Vector2 fingerUp;
    public bool detectSwipeOnlyAfterRelease = false;

    /// <summary>
    /// The touch threshold is in screen pixels and applies to either axis; the mouse threshold
    /// applies only to horizontal movement on release.
    /// </summary>
    public float SWIPE_THRESHOLD = 20f;
    public float MOUSE_SWIPE_THRESHOLD = 10f;

    public Animator swipeAnimator;
    public Animator paginationAnimator;

    public int currentStage = 1;

    public Animator[] boyAnimator;
    public UnityEngine.Events.UnityEvent boyStage1Rebind;
    public UnityEngine.Events.UnityEvent boyStage2Rebind;
    public UnityEngine.Events.UnityEvent boyStage3Rebind;

    public Button shopButton;
    public Button startMissionButton;

    public static SwipeDetector instance;

    public bool isOnTop;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            // Destroy takes effect at the end of the frame, so the OnTop call below still runs on
            // a duplicate.
            Destroy(gameObject);
        }

        OnTop(SaveManager.instance.getSwipeOn());
    }

    void Start()
    {
        // The saved stage is 0-based, so saved 0 means currentStage 1.
        currentStage = SaveManager.instance.GetCurrentStage() + 1;
    }

    private void LockUI()
    {
        isOnTop = false;
        shopButton.interactable = false;
        startMissionButton.interactable = false;
    }

    private void UnlockUI()
    {
        isOnTop = true;
        shopButton.interactable = true;
        startMissionButton.interactable = true;
    }

    void Update()
    {
        if (isOnTop)
        {
            foreach (Touch touch in Input.touches)
            {

                // Both points start at the touch position, so movement is measured from where the
                // finger landed.
                if (touch.phase == TouchPhase.Began)
                {
                    fingerUp = touch.position;
                    fingerDown = touch.position;
                }

                //Detects Swipe while finger is still moving on screen
                if (touch.phase == TouchPhase.Moved)
                {
                    // With detectSwipeOnlyAfterRelease set, only the Ended phase checks for a
                    // swipe.
                    if (!detectSwipeOnlyAfterRelease)
                    {
                        fingerDown = touch.position;
                        CheckSwipe();
                    }
                }

                //Detects swipe after finger is released from screen
                if (touch.phase == TouchPhase.Ended)
                {
                    fingerDown = touch.position;
                    CheckSwipe();
                }
            }

            if (Input.GetMouseButtonDown(0))
            {
                fingerDown = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            }
            if (Input.GetMouseButtonUp(0))
            {
                fingerUp = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

                // Only the sign of the normalized x gives the direction; the distance is checked
                // separately. Example: press at x 100 and release at x 80 give -1 and a move of
                // 20, above 10, so a left swipe.
                Vector2 dirVal = new Vector2(fingerUp.x - fingerDown.x, 0);
                dirVal.Normalize();

                if (dirVal.x < 0 && horizontalValMove() > MOUSE_SWIPE_THRESHOLD)
                {
                    OnSwipeLeft();
                    RebindAnimations();
                }

                if (dirVal.x > 0 && horizontalValMove() > MOUSE_SWIPE_THRESHOLD)
                {
                    OnSwipeRight();
                    RebindAnimations();
                }
            }
        }
    }

    void CheckSwipe()
    {
        //Check if Vertical swipe
        if (verticalMove() > SWIPE_THRESHOLD && verticalMove() > horizontalValMove())
        {
            if (fingerDown.y - fingerUp.y > 0)//up swipe
            {
                OnSwipeUp();
            }
            else if (fingerDown.y - fingerUp.y < 0)//Down swipe
            {
                OnSwipeDown();
            }
            // Resetting the baseline lets a continuing drag register another swipe once it moves
            // past the threshold again.
            fingerUp = fingerDown;
        }

        //Check if Horizontal swipe
        else if (horizontalValMove() > SWIPE_THRESHOLD && horizontalValMove() > verticalMove())
        {
            if (fingerDown.x - fingerUp.x > 0)//Right swipe
            {
                OnSwipeRight();
                RebindAnimations();
            }
            else if (fingerDown.x - fingerUp.x < 0)//Left swipe
            {
                OnSwipeLeft();
                RebindAnimations();
            }
            fingerUp = fingerDown;
        }
    }

    float verticalMove()
    {
        return Mathf.Abs(fingerDown.y - fingerUp.y);
    }

    float horizontalValMove()
    {
        return Mathf.Abs(fingerDown.x - fingerUp.x);
    }

    //////////////////////////////////CALLBACK FUNCTIONS/////////////////////////////
    void OnSwipeUp()
    {
        Debug.Log("Swipe UP");
    }

    void OnSwipeDown()
    {
        Debug.Log("Swipe Down");
    }

    public void OnTop(bool onTop)
    {
        isOnTop = onTop;
        // Disabling this component stops Update, so no swipes are read until OnTop(true) is
        // called.
        this.GetComponent<SwipeDetector>().enabled = isOnTop;
        SaveManager.instance.setSwipeOn(isOnTop);

    }

    void OnSwipeLeft()
    {
        // Left moves forward a stage and is ignored at saved stage 2; from currentStage 1 it fires
        // trigger "1to2" and saves stage 1.
        if(SaveManager.instance.GetCurrentStage() < 2)
        {
        Debug.Log("Swipe Left");
            paginationAnimator.SetTrigger(currentStage + "to" + (currentStage + 1));
            swipeAnimator.SetTrigger(currentStage + "to" + (currentStage + 1));
            FindObjectOfType<AudioManager>().Play("swipe");
            Debug.Log("SWIPE LEFT: STAGE " + currentStage);
            ChangeCurrentStage((StageType)(SaveManager.instance.GetCurrentStage() + 1));
            }
    }

    void OnSwipeRight()
    {
        // Right moves back a stage and is ignored at saved stage 0; from currentStage 3 it fires
        // "3to2".
        if(SaveManager.instance.GetCurrentStage() > 0)
        {
            Debug.Log("Swipe Right");
            paginationAnimator.SetTrigger(currentStage + "to" + (currentStage - 1));
            swipeAnimator.SetTrigger(currentStage + "to" + (currentStage - 1));
            FindObjectOfType<AudioManager>().Play("swipe");
            Debug.Log("SWIPE RIGHT: STAGE " + currentStage);
            ChangeCurrentStage((StageType)(SaveManager.instance.GetCurrentStage() - 1));
        }
    }

    private void ChangeCurrentStage(StageType stage)
    {
        // Keeps the saved 0-based stage and the 1-based currentStage in step, since later trigger
        // names are built from currentStage.
        SaveManager.instance.SetCurrentStage((int)stage);
        currentStage = (int)stage + 1;
        Debug.Log("STAGE CHANGED: STAGE " + currentStage);
    }

    private void RebindAnimations()
    {
        // Each event runs whatever handlers are assigned to it in the inspector.
        boyStage1Rebind.Invoke();
        boyStage2Rebind.Invoke();
        boyStage3Rebind.Invoke();
    }
}
