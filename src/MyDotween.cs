/*
 * Static helpers that build DOTween tweens for UI position, scale, rotation and alpha, plus a
 * countdown and a coin counter. Every tween calls SetUpdate(true), so it runs on unscaled time and
 * keeps playing when Time.timeScale is zero. Methods without a ref parameter own their tween: they
 * kill it in onComplete and then run the optional callback. Methods that take a ref Tweener hand
 * the tween back to the caller, do not kill it on completion, and leave pausing or killing it to
 * the caller. Callbacks are assigned to the onComplete or onStepComplete field, so each one
 * replaces any earlier callback.
 */
using UnityEngine;
using System;
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine.UI;

public class MyDotween
{
    /// <summary>
    /// Tweens only local Y from startvalue to endValue. It reads localPosition on each step, so X
    /// and Z keep whatever values they hold at that moment, even if other code moves them during
    /// the tween.
    /// </summary>
    public static void MoveY(Transform tran,float startvalue,float endValue,float durationTime,Action Act=null,Ease ease=Ease.Linear)
    {
        DOSetter<float> fj = (float P) => {      //参考 伴随运动
            Vector3 pos = tran.localPosition;
            pos.y = P;
            tran.localPosition = pos;
        };
       Tweener tweener=DOTween.To(fj, startvalue, endValue, durationTime);
         
        tweener.SetUpdate(true);
        tweener.SetEase(ease);
        tweener.onComplete =()=> {
            tweener.Kill();
            Act?.Invoke();
        };
    }  
    /// <summary>
    /// Same as MoveY, but for anchoredPosition, which is an offset from the anchors rather than
    /// from the parent's origin.
    /// </summary>
    public static void MoveRectY(RectTransform Recttran, float startvalue, float endValue, float durationTime, Action Act = null, Ease ease = Ease.Linear)
    {
        DOSetter<float> fj = (float P) => {      //参考 伴随运动
            Vector2 pos = Recttran.anchoredPosition;
            pos.y = P;
            Recttran.anchoredPosition = pos;
        };
        Tweener tweener = DOTween.To(fj, startvalue, endValue, durationTime);
         
        tweener.SetUpdate(true);
        tweener.SetEase(ease);
        tweener.onComplete = () => {
            tweener.Kill();
            Act?.Invoke();
        };
    }
    public static void MoveRectY(ref Tweener tweener,RectTransform Recttran, float startvalue, float endValue, float durationTime, Action Act = null)
    {
        DOSetter<float> fj = (float P) => {      //参考 伴随运动
            Vector2 pos = Recttran.anchoredPosition;
            pos.y = P;
            Recttran.anchoredPosition = pos;
        };
        tweener = DOTween.To(fj, startvalue, endValue, durationTime);
         
        tweener.SetUpdate(true);
        tweener.SetEase(Ease.Linear);
        tweener.onComplete = () => {
            Act?.Invoke();
        };
    }
    /// <summary>
    /// Despite the name, this only moves local Y. OutBack with overshoot 1.1 carries the transform
    /// a little past endValue before it settles on it.
    /// </summary>
    public static void MoveYAndRote(Transform tran,   float endValue, float durationTime, Action Act = null)
    {
        Tweener tweener = tran.DOLocalMoveY( endValue, durationTime);

        tweener.SetUpdate(true);
        tweener.SetEase(Ease.OutBack,1.1f);
        tweener.onComplete = () => {
            tweener.Kill();
            Act?.Invoke();
        };
    }
    public static void Scale(Transform tran,   float endValue, float durationTime, Action Act = null)
    {
        Tweener tweener =tran.DOScale(endValue, durationTime);

        tweener.SetUpdate(true);
     
        tweener.onComplete = () => {
            tweener.Kill();
            Act?.Invoke();
        };
    }
    /// <summary>
    /// Runs two scale tweens back to back, each lasting durationTime: first up to 1.1 on all axes,
    /// then to endValue. The callback therefore runs after twice durationTime; with 0.2 the pop
    /// takes 0.4 seconds.
    /// </summary>
    public static void ScaleEntrance(Transform tran, float durationTime, Action Act = null,float endValue=1f)
    {
        Tweener tweener = tran.DOScale(1.1f, durationTime); 
        tweener.SetUpdate(true);  
        tweener.onComplete = () => {
            // The second tween is stored in the same captured variable, so the Kill below stops
            // this second tween.
            tweener = tran.DOScale(endValue, durationTime);
            tweener.SetUpdate(true);
            tweener.onComplete = () => {
                tweener.Kill();
                Act?.Invoke();
            };
        };
    }
    /// <summary>
    /// Stretches only Y to 1.2, then scales all three axes to endValue, so X and Z change only
    /// during the second step.
    /// </summary>
    public static void ScaleEntranceHomeY(Transform tran, float durationTime, Action Act = null, float endValue = 1f)
    {
        Tweener tweener = tran.DOScaleY(1.2f, durationTime);
        tweener.SetUpdate(true);
        tweener.onComplete = () => {
            tweener =  tran.DOScale(endValue, durationTime);
            tweener.SetUpdate(true);
            tweener.onComplete = () => {
                tweener.Kill();
                Act?.Invoke();
            };
        };
    }
    /// <summary>
    /// Y-only version: Y goes to 1.1 and back to 1, and X and Z are untouched.
    /// </summary>
    public static void ScaleEntranceY(Transform tran,  float durationTime, Action Act = null)
    {
        Tweener tweener = tran.DOScaleY(1.1f, durationTime);
        tweener.SetUpdate(true);
        tweener.onComplete = () => {
            tweener = tran.DOScaleY(1f, durationTime);
            tweener.SetUpdate(true);
            tweener.onComplete = () => {
                tweener.Kill();
                Act?.Invoke();
            };
        };
    }
    /// <summary>
    /// Fades the Image alpha from startValue to endValue. Each step reads the current colour, so a
    /// tint changed during the fade keeps its RGB. The transform must carry an Image.
    /// </summary>
    public static void FacadeImage(Transform tran, float endValue, float durationTime, Action Act = null,float startValue=1f)
    {
        Image image = tran.GetComponent<Image>();
        float a = startValue;
        DOSetter<float> fj = (float P) => {      //参考 伴随运动
            a = P;
            image.color = new Color(image.color.r, image.color.g, image.color.b, a);
        };
        Tweener tweener = DOTween.To(fj, startValue, endValue, durationTime);
        
        tweener.SetUpdate(true);
        tweener.onComplete = () => {
            tweener.Kill();
            Act?.Invoke();
        };
    }
    public static void FacadeText(ref Tweener tweener,Text text, float startValue, float endValue, float durationTime, Action Act = null )
    {
        // The colour is captured once here, so any RGB change made to the text during the fade is
        // overwritten with these values on every step.
        Color startColor = text.color;
        float a = startValue;
        DOSetter<float> fj = (float P) => {      //参考 伴随运动
            a = P;
            text.color = new Color(startColor.r, startColor.g, startColor.b, a);
        };
        tweener = DOTween.To(fj, startValue, endValue, durationTime);
         
        tweener.SetUpdate(true);
        tweener.onComplete = () => {
            Act?.Invoke();
        };
    }

    /// <summary>
    /// RotateMode.Fast takes the shortest path to the target angles, at most 180 degrees per axis.
    /// The tween is both stored in the ref and returned.
    /// </summary>
    public static Tweener Rote(ref Tweener tweener, Transform tran, Vector3 endValue, float durationTime, Action Act = null)
    {
        tweener = tran.DOLocalRotate(endValue, durationTime, RotateMode.Fast);
         
        tweener.SetUpdate(true);
        tweener.onComplete = () => {
            Act?.Invoke();
        };
        return tweener;
    }
    public static void Rote(Transform tran,Vector3 endValue,float durationTime,Action Act=null)
    {
        Tweener tweener = tran.DOLocalRotate( endValue, durationTime, RotateMode.Fast);
   

        tweener.SetUpdate(true); 
        tweener.onComplete = () => {
            tweener.Kill();
            Act?.Invoke();
        };
    }

    /// <summary>
    /// Scales endlessly back and forth between the current scale and scale, with each leg lasting
    /// durationTime. With 1.1 and 0.5 seconds, one full grow-and-shrink takes one second. act runs
    /// at the end of every leg. AutoKill is off, so the handle stays valid for the caller to pause
    /// or kill.
    /// </summary>
    public static Tweener BreathEffect(ref Tweener tweener,Transform tra,float scale,float durationTime,Action act=null)
    {
        tweener = tra.DOScale(scale, durationTime); 
        tweener.SetUpdate(true);
        tweener.onStepComplete = () => {
            act?.Invoke();
        };
        tweener.SetAutoKill(false) ;
        tweener.SetLoops(-1, LoopType.Yoyo);
        tweener.SetEase(Ease.Flash);
        return tweener;
    }
    /// <summary>
    /// Fades a CanvasGroup from alpha 1 to 0, and snaps alpha to 1 at the start even if it was
    /// lower.
    /// </summary>
    public static void Float(CanvasGroup canvasGroup,float durationTime,Action act=null)
    { 
        float a = 1;
        DOSetter<float> fj = (float P) => { 
            a = P;
            canvasGroup.alpha = a;
        };
        Tweener tweener = DOTween.To(fj, 1, 0, durationTime);
         
        tweener.SetUpdate(true);
        tweener.onComplete = () => {
            tweener.Kill();
            act?.Invoke();
        };
    }
    public static void Float(ref Tweener tweener, CanvasGroup canvasGroup, float durationTime, Action act = null)
    {
        float a = 1;
        DOSetter<float> fj = (float P) => {
            a = P;
            canvasGroup.alpha = a;
        };
        tweener = DOTween.To(fj, 1, 0, durationTime);
         
        tweener.SetUpdate(true);
        tweener.onComplete = () => {
            act?.Invoke();
        };
    }
    public static void FloatOut(CanvasGroup canvasGroup, float durationTime, Action act = null,float endvalue=1f)
    {
        float a = 0;
        DOSetter<float> fj = (float P) => {
            a = P;
            canvasGroup.alpha = a;
        };
        Tweener tweener = DOTween.To(fj, 0, endvalue, durationTime);
         
        tweener.SetUpdate(true);
        tweener.onComplete = () => {
            tweener.Kill();
            act?.Invoke();
        };
    }
    /// <summary>
    /// Pulses alpha linearly between 0.5 and 1 forever, running act each time an end is reached. It
    /// only stops when the caller kills it.
    /// </summary>
    public static void FloatCircle(ref Tweener tweener, CanvasGroup canvasGroup, float durationTime, Action act = null)
    {
        float a = 0.5f;
        DOSetter<float> fj = (float P) => {
            a = P;
            canvasGroup.alpha = a;
        };
        tweener = DOTween.To(fj, 0.5f, 1, durationTime);
         
        tweener.SetUpdate(true);
        tweener.SetLoops(-1, LoopType.Yoyo);
        tweener.SetEase(Ease.Linear);
        tweener.SetAutoKill(false);
        tweener.onStepComplete = () => {         
                    act?.Invoke(); 
            
        };
    }
    /// <summary>
    /// Has no visible effect: the setter only stores the value, so this tween serves as a clock of
    /// startValue seconds on unscaled time. For example, Timer(3, act) calls act three seconds
    /// later. Nothing is returned, so the timer cannot be cancelled through this call.
    /// </summary>
    public static void Timer(float startValue,Action act=null)
    {
        float a = 0;
        DOSetter<float> fj = (float P) => {
            a = P; 
        };
        Tweener tweener = DOTween.To(fj, startValue, 0, startValue);
         
        tweener.SetUpdate(true);
        tweener.onComplete = () => {
            act?.Invoke();
        };
    }

     //金币变化
    public static void GoldChange(ref Tweener GlodChangeTweener, int endvalue, float duration,Action act)
    { 
        // The start value is whatever the coin text shows now. The text must hold a plain integer,
        // or Int32.Parse throws before any tween is created.
        int strartGoldNum = Int32.Parse(MoneyPanel.instance.ccMoneyText_Text.text);
        GlodChangeTweener = DOTween.To(delegate (float P)
        {
            // The cast truncates each value: going from 120 to 200 shows 120, 121 and so on, and
            // reaches 200 only on the final step.
            MoneyPanel.instance.ccMoneyText_Text.text = ((int)P).ToString();
        }, strartGoldNum, endvalue, duration);
        GlodChangeTweener.SetUpdate(true);
        GlodChangeTweener.onComplete = () =>
        {
            act?.Invoke();
        }; 
    }

}
