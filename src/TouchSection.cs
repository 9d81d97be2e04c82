/*
 * Follows one pointer, a touch index on Android and iOS or a mouse button elsewhere, through the
 * steps FirstDown, LongDown or Moving, LastUp and None. The caller passes the pointer index to
 * UpdateTouch once per frame, and the method updates the step, hold time, current position,
 * per-frame movement and offset from the start point. When InputManagerV2.FlagBuffTouchPosition is
 * set, positions are averaged over the last two samples. StableTest decides between LongDown and
 * Moving using InputManagerV2.ToleranceValue.
 */
using System.Collections.Generic;
using UnityEngine;


internal class TouchSection
{
  private int sectionID;
  private TouchStep NowTouchStep;
  private float downTime;
  private Vector3 startDownPos;
  private Vector3 offsetPosToStart;
  private Vector3 nowTouchPos;
  private Vector3 lastMovedStep;
  /// <summary>
  /// Two-slot ring of recent positions; posPt is the slot the next sample overwrites. Samples
  /// (100,100) and (110,100) average to (105,100).
  /// </summary>
  private List<Vector2> posBuff;
  private int posPt;
  private bool flagStill;

  public TouchSection()
  {
    this.posBuff = new List<Vector2>(2);
    for (int index = 0; index < 2; ++index)
      this.posBuff.Add(Vector2.zero);
  }

  public int SectionID
  {
    get
    {
      return this.sectionID;
    }
  }

  public TouchStep TouchState
  {
    get
    {
      return this.NowTouchStep;
    }
  }

  public float DownTime
  {
    get
    {
      return this.downTime;
    }
  }

  /// <summary>
  /// Stable means unmoved: after 0.4 s any nonzero x or y offset fails, and before that the offset
  /// must lie within ToleranceValue on every axis. With a tolerance of 5, an offset of (3,0) passes
  /// at 0.2 s and fails at 0.5 s.
  /// </summary>
  private bool StableTest()
  {
    if (this.downTime > 0.4f && (this.offsetPosToStart.x != 0f || this.offsetPosToStart.y != 0f))
      return false;
    if (Mathf.Abs(this.offsetPosToStart.x) > InputManagerV2.ToleranceValue || Mathf.Abs(this.offsetPosToStart.y) > InputManagerV2.ToleranceValue || Mathf.Abs(this.offsetPosToStart.z) > InputManagerV2.ToleranceValue)
      return false;
    return true;
  }

  public Vector3 StartDownPos
  {
    get
    {
      return this.startDownPos;
    }
  }

  public Vector3 OffsetPosToStart
  {
    get
    {
      return this.offsetPosToStart;
    }
  }

  public Vector3 NowTouchPos
  {
    get
    {
      return this.nowTouchPos;
    }
  }

  public Vector3 LastMovedStep
  {
    get
    {
      return this.lastMovedStep;
    }
  }

  /// <summary>
  /// Position one update earlier, rebuilt from the current position and the last step.
  /// </summary>
  public Vector3 LastTouchPos
  {
    get
    {
      return this.nowTouchPos - this.lastMovedStep;
    }
  }

  public bool FlagStill
  {
    get
    {
      return this.flagStill;
    }
  }

  /// <summary>
  /// secID is both the touch index and the mouse button; the section's fields reset only on a new
  /// press, so between presses they keep the last gesture's values.
  /// </summary>
  public void UpdateTouch(ref int secID)
  {
    if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
    {
      if (secID < Input.touchCount)
      {
        Touch touch = Input.GetTouch(secID);
        if (touch.phase == TouchPhase.Began)
        {
          this.sectionID = secID;
          this.startDownPos = touch.position;
          this.nowTouchPos = this.startDownPos;
          this.NowTouchStep = TouchStep.FirstDown;
          this.offsetPosToStart = Vector3.zero;
          this.downTime = 0.0f;
          // Both buffer slots take the start point so the first average is not pulled toward zero.
          for (int index = 0; index < 2; ++index)
            this.posBuff[index] = touch.position;
          this.posPt = 0;
          this.flagStill = true;
        }
        else if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
        {
          Vector3 vector3 = this.nowTouchPos;
          if (!InputManagerV2.FlagBuffTouchPosition)
          {
            this.nowTouchPos = touch.position;
          }
          else
          {
            this.posBuff[this.posPt] = touch.position;
            ++this.posPt;
            if (this.posPt == 2)
              this.posPt = 0;
            Vector2 zero = Vector2.zero;
            for (int index = 0; index < 2; ++index)
              zero += this.posBuff[index];
            this.nowTouchPos = zero / 2f;
          }
          this.downTime += Time.deltaTime;
          // Once Moving, a section stays Moving until the next press, even if it becomes still
          // again.
          if (this.StableTest() && this.NowTouchStep != TouchStep.Moving)
          {
            this.NowTouchStep = TouchStep.LongDown;
          }
          else
          {
            this.NowTouchStep = TouchStep.Moving;
            this.flagStill = false;
          }
          // Current minus previous, matching the mouse path below.
          this.lastMovedStep = this.nowTouchPos - vector3;
          this.offsetPosToStart = this.nowTouchPos - this.startDownPos;
        }
        else if (touch.phase == TouchPhase.Ended)
        {
          this.NowTouchStep = TouchStep.LastUp;
        }
        else
        {
          // Other phases, such as Canceled, end the section at once without a LastUp step.
          this.NowTouchStep = TouchStep.None;
          this.flagStill = false;
          this.downTime = 0.0f;
        }
      }
      else
      {
        // When the touch index no longer exists, the section drops to None once; later calls
        // return straight away.
        if (this.NowTouchStep == TouchStep.None)
          return;
        this.NowTouchStep = TouchStep.None;
        this.downTime = 0.0f;
      }
    }
    else
    {
      if (Input.GetMouseButtonDown(secID))
      {
        this.sectionID = secID;
        // Only the caller's index is reset; sectionID keeps the value passed in.
        if (secID > ushort.MaxValue)
          secID = 0;
        this.startDownPos = Input.mousePosition;
        this.nowTouchPos = this.startDownPos;
        this.lastMovedStep = Vector3.zero;
        this.NowTouchStep = TouchStep.FirstDown;
        this.offsetPosToStart = Vector3.zero;
        this.downTime = 0.0f;
        for (int index = 0; index < 2; ++index)
          this.posBuff[index] = this.nowTouchPos;
        this.posPt = 0;
      }
      else if (Input.GetMouseButton(secID))
      {
        // Here the hold time is added after the stability test, so the test sees the previous
        // update's time and offset.
        if (this.StableTest() && this.NowTouchStep != TouchStep.Moving)
          this.NowTouchStep = TouchStep.LongDown;
        else
          this.NowTouchStep = TouchStep.Moving;
        this.downTime += Time.deltaTime;
      }
      else
        this.NowTouchStep = TouchStep.None;
      // A release overrides the None set just above on the same frame, so LastUp is reported for
      // exactly one update.
      if (Input.GetMouseButtonUp(secID))
      {
        this.NowTouchStep = TouchStep.LastUp;
        this.downTime = 0.0f;
      }
      // A first-down frame keeps the start position; positions update from the next frame on,
      // including the release frame.
      if (this.NowTouchStep == TouchStep.None || this.NowTouchStep == TouchStep.FirstDown)
        return;
      Vector3 vector3 = this.nowTouchPos;
      if (!InputManagerV2.FlagBuffTouchPosition)
      {
        this.nowTouchPos = Input.mousePosition;
      }
      else
      {
        this.posBuff[this.posPt] = Input.mousePosition;
        ++this.posPt;
        if (this.posPt == 2)
          this.posPt = 0;
        Vector2 zero = Vector2.zero;
        for (int index = 0; index < 2; ++index)
          zero += this.posBuff[index];
        this.nowTouchPos = zero / 2f;
      }
      this.lastMovedStep = this.nowTouchPos - vector3;
      this.offsetPosToStart = this.nowTouchPos - this.startDownPos;
    }
  }
}
