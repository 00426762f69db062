/*
 * Wrapper for a result display. The constructor finds the result sprite, the resultPX badge and
 * its value label under the given object. showReslut sets the sprite name for the result type,
 * shows the badge with the perfect count for PERFECT_2 to PERFECT_5, and replays the object's
 * UIPlayTween.
 */
using UnityEngine;

public class ResultUI {

    public GameObject thego;
    private UISprite sprite;
    private GameObject pxRoot;
    private UISprite pxBg;
    private UILabel pxsprite;
    private UIPlayTween playtween;

    public ResultUI( GameObject go ) {
        thego = go;
        pxRoot = GameUtils.FindGameObjectInChildrenByName( thego, "resultPX" );
        pxBg = pxRoot.GetComponent<UISprite>();
         pxRoot.SetActive( false );
        sprite = GameUtils.FindGameObjectInChildrenByName( thego, "result" ).GetComponent<UISprite>();
        playtween = thego.GetComponent<UIPlayTween>();
        sprite.spriteName = string.Empty;
        pxsprite = thego.transform.FindChild( "resultPX/value" ).GetComponent<UILabel>();
    }

    /// <summary>
    /// Any type not listed gives an empty sprite name. The badge stays hidden for PERFECT_1.
    /// </summary>
    public void showReslut( SoundEffectEnum type, int perfectCount ) {
        bool showPX = false;
        string sprit = string.Empty;
        switch ( type ) {
            case SoundEffectEnum.PERFECT_1:
                sprit = "perfect";
                break;
            case SoundEffectEnum.PERFECT_2:
            case SoundEffectEnum.PERFECT_3:
            case SoundEffectEnum.PERFECT_4:
            case SoundEffectEnum.PERFECT_5:
                sprit = "perfect";
                showPX = true;
                break;
            case SoundEffectEnum.GREAT:
                sprit = "great";
                break;
            case SoundEffectEnum.GOOD:
                sprit = "good";
                break;
            case SoundEffectEnum.MISS:
                sprit = "miss";
                break;
        }

        pxsprite.gameObject.SetActive( showPX );
        pxRoot.SetActive( showPX );
        if(showPX) {
            pxsprite.text = perfectCount.ToString();
            // Counts of two digits or more get a wider background: 9 uses width 130, 10 uses 180.
            if ( perfectCount >= 10 ) {
                pxBg.SetRect( 110f, -63F, 180f, 126f );
            } else {
                pxBg.SetRect( 110f, -63F, 130F, 126F );
            }
        }
        sprite.spriteName = sprit;
        // resetOnPlay makes the tweens restart from their beginning on every call.
        playtween.resetOnPlay = true;
        playtween.Play( true );
    }
}
