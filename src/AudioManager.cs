using UnityEngine;

public class AudioManager : MonoBehaviour
{

    public AudioClip[] moan;
    public static AudioManager that;
    public bool moanFlag = true;

    private int moanCount = 0;

    // Start is called before the first frame update
    void Start()
    {
        that = this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Cycles through the clips, wrapping to 0 at the end. With three clips the sequence is 0, 1,
    /// 2, 0, 1, 2, and the count at 0 always returns clip 0; a single clip repeats.
    /// </summary>
    public AudioClip theMoan(){
        if(moanCount == 0){
            moanCount++;
            if(moanCount == moan.Length){
                moanCount = 0;
            }
            return(moan[0]);
        }else{
            AudioClip current = moan[moanCount];
            moanCount++;
            if(moanCount == moan.Length){
                moanCount = 0;
            }
            return(current);
        }
        
    }
}
