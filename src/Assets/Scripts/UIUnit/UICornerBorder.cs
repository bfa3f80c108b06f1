/*
 * Places four corner pieces symmetrically around the local origin for a given width and height,
 * pulled in 15 units from each half-size.
 */
using UnityEngine;

public class UICornerBorder :MonoBehaviour {
        public GameObject Topleft;
        public GameObject TopRight;
        public GameObject BottermLeft;
        public GameObject BottermRight;
       
        void Start () {
        }
        public void  InitData(int width,int height){
                // Integer division: a width of 200 gives 100 - 15 = 85. A width of 31 gives 15 -
                // 15 = 0, which falls back to 35, so the corners never collapse onto the origin.
                int result_x=width/2-15;
                int result_y=height/2-15;
                if(result_x<=0)
                        result_x=35;
                if(result_y<=0)
                        result_y=35;
                Topleft.transform.localPosition=new Vector3(-result_x,result_y,0);
                TopRight.transform.localPosition=new Vector3(result_x,result_y,0);
                BottermLeft.transform.localPosition=new Vector3(-result_x,-result_y,0);
                BottermRight.transform.localPosition=new Vector3(result_x,-result_y,0);
        }
        
}
