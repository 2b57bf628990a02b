/*
 * Drives a horse from a virtual joystick. Each frame the stick axes become a camera-relative move
 * that translates this object, while a coroutine turns the child Horse toward it. How far the
 * stick is pushed picks the trot, tarsus or gallop clip and speed, and a still stick plays a
 * random idle clip whenever none is playing. Touches inside rectJump start a jump clip and a timed
 * coroutine that raises the child. While MainGameController.gameOver is set, movement and jumping
 * are blocked.
 */
using UnityEngine;
using System;
using System.Collections;

public class Controller3DExample : MonoBehaviour
{

    public CNAbstractController MovementJoystick;

    private Transform _mainCameraTransform;
    private Transform _transformCache;
    private Transform _playerTransform;
    public const float ROTATE_SPEED = 15f;

    /// <summary>
    /// Its Animation component plays every clip named in Start, Update, Example and PonyMove.
    /// </summary>
    public GameObject _goPonyMom;

    public Vector3 movement;
    /// <summary>
    /// Static, so all instances share them; they are overwritten at the start of each Update and
    /// read again by PonyMove.
    /// </summary>
    public static float joysticHorizontal, joysticVertical;

    public float movementSpeed = 5f;

    bool doJump = false;
    public float jump;

    AnimationState animstate;

    /// <summary>
    /// 1 idle, 2 trot, 3 tarsus, 4 gallop; it starts at 0, so the first PonyMove call always enters
    /// a state.
    /// </summary>
    int statePlayAnim;

    /// <summary>
    /// Lets the idle branch stop the current clip only once each time idle is entered.
    /// </summary>
    bool isStopBeforeIdle;

    /// <summary>
    /// Jump area in GUI coordinates, with y measured downward: it starts at three quarters of the
    /// width and half the height, and each side is Screen.height/4. It is computed when the
    /// component is constructed.
    /// </summary>
    private Rect rectJump = new Rect(Screen.width - (Screen.width / 4), Screen.height * 0.5f, Screen.height / 4, Screen.height / 4);
    /// <summary>
    /// Earliest Time.time at which another jump may start; jumpRate sets the cooldown.
    /// </summary>
    float nextJump;
    public float jumpRate;
    public Texture imageJump;

    void Start()
    {
        _mainCameraTransform = Camera.main.GetComponent<Transform>();
        _transformCache = GetComponent<Transform>();
        _playerTransform = _transformCache.FindChild("Horse");

        // Looping keeps the movement clips running until PonyMove swaps them.
        _goPonyMom.animation["Gallop"].wrapMode = WrapMode.Loop;
        _goPonyMom.animation["Tarsus"].wrapMode = WrapMode.Loop;
        _goPonyMom.animation["Trot"].wrapMode = WrapMode.Loop;
        _goPonyMom.animation.PlayQueued("Gallop", QueueMode.PlayNow);

    }

    void Update()
    {

        joysticHorizontal = MovementJoystick.GetAxis("Horizontal");
        joysticVertical = MovementJoystick.GetAxis("Vertical");

        if (!MainGameController.gameOver)
        {
            movement = new Vector3(joysticHorizontal, 0, joysticVertical);

        }
        else
        {
            // A zero vector stays zero after normalizing, so CommonMovementMethod neither moves
            // nor turns the horse.
            movement = Vector3.zero;
        }

        CommonMovementMethod(movement);

        foreach (Touch touch in Input.touches)
        {
            Vector2 pos = touch.position;
            // Touch y counts up from the bottom; flipping it matches the GUI-space rectJump.
            pos.y = Screen.height - pos.y;

            if (rectJump.Contains(pos) && !MainGameController.gameOver && Time.time > nextJump)
            {
                // For example, with jumpRate 1, a tap at 3.0 s sets nextJump to 4.0, and taps
                // before then are ignored.
                nextJump = Time.time + jumpRate;  
                _goPonyMom.animation.PlayQueued("Jump", QueueMode.PlayNow);
                StartCoroutine("Example");
            }
        }


        if (doJump)
        {
            // Each frame, moves the child's y part of the way toward 1.5 times its current height.
            // At y 2, deltaTime 0.02 and jump 5, Lerp(2, 3, 0.1) gives 2.1; a child at y 0 stays
            // where it is.
            _playerTransform.position = new Vector3(_playerTransform.position.x, Mathf.Lerp(_playerTransform.position.y, _playerTransform.position.y * 1.5f, Time.deltaTime * jump), _playerTransform.position.z);
    
        }
        PonyMove();
    }

    IEnumerator Example()
    {
        // Times the jump: the rise starts 0.4 s after the tap, lasts 0.8 s, and then gallop
        // resumes.
        yield return new WaitForSeconds(0.4f);
        doJump = true;
        yield return new WaitForSeconds(0.8f);         
        doJump = false;
        _goPonyMom.animation.PlayQueued("Gallop", QueueMode.PlayNow);

    }

    void PonyMove()
    {
        // Sum of the absolute axes; for example 0.3 and 0.4 give 0.7, which selects tarsus. A sum
        // of exactly 0.6 or 0.95 falls in no band and keeps the previous state and speed.
        float speedControlStick = Math.Abs(joysticHorizontal) + Math.Abs(joysticVertical);

        if (speedControlStick == 0)
        {
            if (statePlayAnim != 1)
            {
                statePlayAnim = 1;
              
            }

        }
        else if (speedControlStick > 0 && speedControlStick < 0.6f)
        {
            // Each band acts only when it is entered, so a clip restarts on a state change rather
            // than every frame.
            if (statePlayAnim != 2)
            {
                movementSpeed = 4;
                isStopBeforeIdle = false;
                statePlayAnim = 2;
                _goPonyMom.animation.PlayQueued("Trot", QueueMode.PlayNow);
               
            }

        }
        else if (speedControlStick > 0.6f && speedControlStick < 0.95f)
        {
            if (statePlayAnim != 3)
            {
                movementSpeed = 5.5f;
                isStopBeforeIdle = false;
                statePlayAnim = 3;
                _goPonyMom.animation.PlayQueued("Tarsus", QueueMode.PlayNow);
              

            }
        }
        else if (speedControlStick > 0.95f)
        {
            if (statePlayAnim != 4)
            {
                movementSpeed = 7f;
                isStopBeforeIdle = false;
                statePlayAnim = 4;              
                _goPonyMom.animation.PlayQueued("Gallop", QueueMode.PlayNow);
              
            }
        }


        // In idle, the clip is stopped once on entry, and then whenever nothing is playing a
        // random clip is chosen.
        if (statePlayAnim == 1)
        {
            if (!isStopBeforeIdle)
            {
                isStopBeforeIdle = true;
                _goPonyMom.animation.Stop();
            
            }
            if (!_goPonyMom.animation.isPlaying)
            {           
                // The int overload of Random.Range excludes the maximum, so the values 0 to 5
                // cover all six branches.
                int randInt = UnityEngine.Random.Range(0, 6);

                if (randInt == 0)
                {
                    _goPonyMom.animation.PlayQueued("Start Eating", QueueMode.PlayNow);
                    // PlayQueued adds these after the start clip, so the three eating clips play
                    // in sequence.
                    _goPonyMom.animation.PlayQueued("Eating");
                    _goPonyMom.animation.PlayQueued("End Eating");
                }
                else if (randInt == 1)
                {
                    _goPonyMom.animation.PlayQueued("Attack", QueueMode.PlayNow);
                }
                else if (randInt == 2)
                {
                    _goPonyMom.animation.PlayQueued("Attack02", QueueMode.PlayNow);
                }
                else if (randInt == 3)
                {
                    _goPonyMom.animation.PlayQueued("Idle", QueueMode.PlayNow);                   
                }
                else if (randInt == 4)
                {
                    _goPonyMom.animation.PlayQueued("Rearing up (Attack01)", QueueMode.PlayNow);
                }
                else if (randInt == 5)
                {
                    _goPonyMom.animation.PlayQueued("Simple Idle", QueueMode.PlayNow);
                }          
            }            
        }

    }

    void IdlePonyState()
    {

    }

    void CommonMovementMethod(Vector3 movement)
    {
        // Maps stick input into camera space and then drops y so a tilted camera cannot push the
        // object up or down. Normalizing makes the speed depend only on movementSpeed, not on how
        // far the stick is pushed.
        movement = _mainCameraTransform.TransformDirection(movement);
        movement.y = 0.0f;
        movement.Normalize();
        FaceDirection(movement);

        // Translate defaults to Space.Self, so the world-space vector lands as computed while this
        // root stays unrotated; only the child is turned.
        gameObject.transform.Translate(movement * movementSpeed * Time.deltaTime);

    }
    public void FaceDirection(Vector3 direction)
    {
        // Stopping first leaves a single rotation running toward the newest direction; since this
        // is called every frame, each coroutine usually runs about one frame.
        StopCoroutine("RotateCoroutine");
        StartCoroutine("RotateCoroutine", direction);
    }



    IEnumerator RotateCoroutine(Vector3 direction)
    {
        if (direction == Vector3.zero)
        {
            // With no input, the horse keeps its current facing.
            yield break;
        }

        Quaternion lookRotation = Quaternion.LookRotation(direction);
        Vector3 diff;

        do
        {

            // A t of deltaTime × 15 covers about a quarter of the remaining turn per frame at 60
            // fps (0.0167 × 15 ≈ 0.25).
            _playerTransform.rotation = Quaternion.Lerp(_playerTransform.rotation, lookRotation, Time.deltaTime * ROTATE_SPEED);

            yield return null;

            // The loop stops once forward is within squared distance 0.2 of the target; this
            // relies on direction being unit length, as CommonMovementMethod makes it.
            diff = direction - _playerTransform.forward;
        } while (diff.sqrMagnitude > 0.2f);
    }

    void OnGUI() {
        if (!MainGameController.gameOver)
        {


            // Draws the jump image over the same area rectJump tests; the press is detected by the
            // touch loop in Update, not here.
            if (GUI.Button(new Rect(Screen.width - (Screen.width / 4), Screen.height * 0.5f, Screen.height / 4, Screen.height / 4), imageJump, GUIStyle.none))
                {
                    
                   
                }
        }
    }
}
