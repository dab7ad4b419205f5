/*
 * Final message window, hidden at start. showGameOverEmail shows it with a subject and body chosen
 * from the level reached, the fun meter and a random roll. A click at level 3 or above plays an
 * ending clip once; below that it asks GameManager to replay.
 */
using UnityEngine;

public class emailGameOver : MonoBehaviour
{
    [SerializeField]
   private TextMesh subject,content;

    public AudioClip endingSong;

    public static emailGameOver that;
    private bool played;
    void Start()
    {
        that = this;
        // The object stays hidden until showGameOverEmail activates it again.
        gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void showGameOverEmail(){
        gameObject.SetActive(true);
        // The checks run in this order: level 3 or above first, then an empty fun meter, then the
        // level and roll branches.
        if(GameManager.that.currentLevel >= 3){
            subject.text = "End of alpha notes...";
            content.text = "Well Hello Dear Player... \n\nThis is the end of NSFW alpha. \nThe game will have more stories\nand mode. It will also have more \nvideos *wink*. -press esc to exit-\n\n~Sincerely,\nThe Game Designer";
        }else{
            if(funScale.that.percentage <= 0){
                subject.text = "Developer Notes....";
                content.text = "Well Stefan,\n\nBecaredul, the thing between the \nspeaker & the clock. Don't let it \nrun out !!! Even my granny know \nthat.\n\n~Love Us\nThe Programmer";
            }else{
                // Integer Range excludes 10, giving 1 to 9. When neither level branch matches,
                // rolls of 1 to 3, 4 to 6 and 7 to 9 each pick one of three messages with equal
                // odds.
                int a = Random.Range(1,10);
                if(GameManager.that.currentLevel == 0){
                    subject.text = "HRD Notifications";
                    content.text = "Dear Stefan,\n\nWe have received a substantial\nevidence that you have had done\nunethical act in the company. We \nhereby declare you \"FIRED\"\n\n~Not with love \nHR Department";
                }else if(GameManager.that.currentLevel == 4){
                    subject.text = "Developer Notes....";
                    content.text = "Hello stef,\nWe meet again...\nI hope you enjoy it. unfortunartely, This \nis the end of the alpha, Hope you enjoy it.\n~With honor\nThe Developers";
                }
                else if(a >= 1 && a <= 3){
                    subject.text = "They saw you !!!";
                    content.text = "Stefan !!! \n\nThis is your mom!!! I heard from \nyour friend about what you did.\nI guess you never changed. Get \nback now, and quit that company.\n\n~Angrily\nMom";
                }else if (a >=4 && a<= 6){
                    subject.text = "HRD Notifications";
                    content.text = "Dear Stefan,\n\nWe have received a substantial\nevidence that you have had done\nunethical act in the company. We \nhereby declare you \"FIRED\"\n\n~Not with love \nHR Department";
                }else{
                    subject.text = "I like it";
                    content.text = "Hello Stefan the Stallion,\n\nI saw what you did & I like what \nI see. I am sorry, that I got you \nfired but I had to protect my \ngood name. Please meet me later.\n\n~Waiting eagerly\nSora";
                }
            }
        }
    }

    private void OnMouseUpAsButton(){
        if( GameManager.that.currentLevel >= 3){
            // played stops the clip from stacking on repeated clicks.
            if(!played){
                GetComponent<AudioSource>().PlayOneShot(endingSong);
                played = true;
            }
        }
        else{
            // Below level 3, a click restarts play through GameManager.replay.
            GameManager.that.replay();
        }
    }
}
