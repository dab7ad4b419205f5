/*
 * Shows one character prefab at a time at a right or left anchor, and can swap it for an angry
 * variant. Each frame, Update either keeps a requested character summoned or, while spawnFlag is
 * set, rolls for a random appearance. destroyPeople clears the character and sets spawnFlag again,
 * and spawnMarah replaces the character in place. The current instance is tracked in
 * currentPeople.
 */
using UnityEngine;

public class PeopleManager : MonoBehaviour
{

    [SerializeField] private GameObject[] People,  angryPeople;
    [SerializeField] private GameObject charShownPoint;
    [SerializeField] private GameObject charShownPointLeft;
    [SerializeField] private GameObject angryPoint;
    [SerializeField] private GameObject angryPointLeft;
    private GameObject currentPeople;
    private bool shownFlag;
    private int id,peopleID;
    private Vector3 currentAngry = new Vector3(0,0,0);
    public bool spawnFlag;
    private int currentSpawn = 1;

    public bool showAngry;

    public static PeopleManager that;

    // Start is called before the first frame update
    void Start()
    {
        that = this;
    }

    // Update is called once per frame 
    void Update()
    {
        if(shownFlag){
            doTheSummoning();
        }

        // Integer Range excludes 500, so each frame has a 1 in 500 chance for each side: a roll of
        // 1 picks the right anchor and a roll of 2 the left.
        int i = Random.Range(0,500);
        if(i == 1 && spawnFlag){
            currentSpawn = 1;
            shownPeople(id, i);
            charShownPoint.gameObject.GetComponentInParent<Animator>().SetBool("isSpawning", true);
            // Clearing the flag stops further rolls until destroyPeople sets it again.
            spawnFlag = false;
        }

        if(i == 2 && spawnFlag){
            currentSpawn = 2;
            shownPeople(id, i);
            charShownPointLeft.gameObject.GetComponentInParent<Animator>().SetBool("isSpawning", true);
            spawnFlag = false;
        }

    }

    private void shownPeople(int peopleID, int side){
        // Does nothing while a character exists. Otherwise the prefab index is rolled from 0 to 2
        // and stored in id, and spawnMarah later uses that same id for the angry variant.
        if(currentPeople == null){
            id = Random.Range(0,3);

            currentPeople = Instantiate(People[id], new Vector3(0,0,0), Quaternion.identity);

            if(side == 2){
                currentPeople.transform.parent = charShownPointLeft.transform;
            }else{
                currentPeople.transform.parent = charShownPoint.transform;
            }
            
            // Set in the anchor's local space after parenting, so the character follows its
            // anchor: centred on it and offset by -1 on z.
            currentPeople.transform.localPosition = new Vector3(0,0,-1);
            currentPeople.transform.localScale = new Vector3(1,1,1);
        }
    }

    public void showPeople(int pID){
        shownFlag = true;
        id = pID;
        
    }

    public void destroyPeople(){
        if(currentPeople != null){

            Debug.Log("destroying "+currentPeople.name);
            
            charShownPoint.gameObject.GetComponentInParent<Animator>().SetBool("isSpawning", false);
            charShownPointLeft.gameObject.GetComponentInParent<Animator>().SetBool("isSpawning", false);

            shownFlag = false;
            spawnFlag = true;
            Destroy(currentPeople);
            currentPeople = null;
            
        }
    }

    /// <summary>
    /// Runs every frame while shownFlag is set. After the first call, shownPeople finds a character
    /// already present, so only the animator bool is applied again.
    /// </summary>
    private void doTheSummoning(){
        shownPeople(id,1);
        charShownPoint.gameObject.GetComponentInParent<Animator>().SetBool("isSpawning", true);
    }

    private void spawnRandom(int pID){
        id = pID;
        spawnFlag = true;
    }

    public void spawnMarah(){
        if(currentPeople != null && showAngry){
            currentAngry = currentPeople.transform.position;
            destroyPeople();
            // destroyPeople has just set spawnFlag to true. Clearing it here keeps random spawns
            // off while the angry instance is shown, and that instance becomes currentPeople, so
            // the next destroyPeople removes it.
            spawnFlag = false;
            currentPeople = Instantiate(angryPeople[id], currentAngry, Quaternion.identity);
            currentPeople.transform.position = currentAngry;
            showAngry = false;
        }
    }

    /// <summary>
    /// Levels 0 to 2 each set their own index and turn random spawning on; any other value only
    /// logs.
    /// </summary>
    public void spawnLvl(int lvl){
        switch(lvl){
            case 0:
                id = 0;
                spawnRandom(id);
                break;
            case 1:
                id = 1;
                spawnRandom(id);
                break; 
            case 2:
                id = 2;
                spawnRandom(id);
                break;    
            default:
                Debug.Log("kepencet people manager");
                break;
        }
    }
}
