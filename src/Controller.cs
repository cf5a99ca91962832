/*
 * Moves a top-down character with the arrow keys during physics steps and feeds the velocity to
 * the animator. A left click is latched in Update, and the next FixedUpdate raycasts one way
 * against the "Item" layer. If the ray hits a collider with a known tag, it sends that tag as a
 * Fungus message. GetInputName sets isClear by comparing an input field's text with a stored
 * answer. A later Door interaction reads isClear to load the "Succeed" scene.
 */
using UnityEngine;
using Fungus;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Controller : MonoBehaviour
{
    public float speed = 1.0f;  // 移動速度

    Vector2 playerForward = Vector2.down;   // プレイヤがどっち方向を向いているかのベクトル［前方向: 下向きから開始］

    float vx;   // ｘ方向の速度
    float vy;   // ｙ方向の速度
    bool isClicked;

    [SerializeField]  float rayLimit = 1f;  //レイキャストを飛ばして調べる距離

    [SerializeField] private Animator animator;

    [SerializeField] private Flowchart flowchart;

    public bool isClear;

   [SerializeField] private InputField inputField;

    private  string answer = "覚めない夢";


    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        // Reset every step so that releasing the keys stops the character at once.
        vx = 0f; vy = 0f;

        // 左右キーが入力されたら
        if( Input.GetKey(KeyCode.LeftArrow) ) {
            vx = -speed;
            playerForward = Vector2.left;   // 左向き
        } else if( Input.GetKey(KeyCode.RightArrow) ) {
            vx = speed;
            playerForward = Vector2.right;  // 右向き
        }

        // 上下キーが入力されたら
        if( Input.GetKey(KeyCode.UpArrow) ) {
            vy = speed;
            playerForward = Vector2.up;     // 上向き
        } else if( Input.GetKey(KeyCode.DownArrow) ) {
            vy = -speed;
            playerForward = Vector2.down;   // 下向き
        }

        // キャラを移動
        this.transform.Translate( vx/50f, vy/50f, 0 );

        //アニメーションするやつ

        animator.SetFloat("x", vx);
        animator.SetFloat("y", vy);

        //  左クリックしたら
        if( isClicked ) {
            // Clearing the flag before Interact makes one click give only one interaction.
            isClicked = false;
            Interact();
        }
} 

    // FixedUpdate may skip a click's frame.
    void Update()
    {
        // The OR keeps a click latched until FixedUpdate consumes it.
        isClicked |= Input.GetMouseButtonDown(0);
    }


    // プレイヤキャラのインタラクト処理
    void Interact()
    {
        // どのレイヤーを調べるか？
        int layerMask = LayerMask.GetMask("Item");

        // この地点から、プレイヤが向いている方向にRayを飛ばす
        RaycastHit2D hit = Physics2D.Raycast( transform.position, playerForward, rayLimit, layerMask );

        // もし、Rayが何かに当たっていたら
        if( hit.collider == null ) {
            return;
        }
        if( hit.collider.tag == "lastpuzzle" ) {
            Debug.Log("アイテムに触った");
              flowchart.SendFungusMessage("lastpuzzle");
        }
        else if( hit.collider.tag == "puzzle1" ) {
            Debug.Log("アイテムに触った");
             flowchart.SendFungusMessage("puzzle1");
        }
        else if( hit.collider.tag == "puzzle2" ) {
            Debug.Log("アイテムに触った");
             flowchart.SendFungusMessage("puzzle2");
        }
        else if( hit.collider.tag == "puzzle3" ) {
            Debug.Log("アイテムに触った");
             flowchart.SendFungusMessage("puzzle3");
        }


        else if ( hit.collider.tag == "Door")
        {
            Debug.Log("アイテムに触った");
            flowchart.SendFungusMessage("Door");

            //入力値が正しければゲームクリア
            if(isClear)
            {
                Debug.Log("clear");
                SceneManager.LoadScene("Succeed");
            }


        }
    }

    public void GetInputName()
        {
        string input = inputField.text;

        // The comparison is exact and case-sensitive, and a wrong entry resets isClear to false.
        isClear = (input == answer);

        Debug.Log(input);            
        inputField.gameObject.SetActive(false);           
        inputField.text = "";
    }


}
