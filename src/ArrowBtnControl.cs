/*
 * Turns a held on-screen button into continuous movement. Pointer down sets a held flag here and
 * on the Player, Update calls MovePlayer with fMoveValue each frame, and pointer up clears both
 * flags and sends a zero move.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class ArrowBtnControl : MonoBehaviour,IPointerDownHandler,IPointerUpHandler
{
    public GameObject objPlayer;
    public float fMoveValue;

    public bool buttonPressed;
    void Update()
    {
        if(buttonPressed)
        {
            objPlayer.GetComponent<Player>().MovePlayer(fMoveValue);
        }
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        objPlayer.GetComponent<Player>().isButtonPressed = true;
        buttonPressed = true;
           
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        // The Player flag is cleared before the zero move, so the StopWalk that MovePlayer starts
        // will turn walking off 0.4 seconds later.
        objPlayer.GetComponent<Player>().isButtonPressed = false;
        buttonPressed = false;
        objPlayer.GetComponent<Player>().MovePlayer(0);
        

    }
}
