using UnityEngine;

public class loginCall : MonoBehaviour
{
    [SerializeField] private Animator wallpaper;
    private bool isPressed = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Starts the main screen coroutine; it runs on GameManager's routine, but from this component.
    /// </summary>
    void OnMouseUpAsButton(){
        StartCoroutine(GameManager.that.startMainScreen());
    }

}
