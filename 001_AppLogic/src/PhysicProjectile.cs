/*
 * Launches a rigidbody projectile on an arc that lands at a target point: Fire sets the initial
 * velocity, and Update turns the object along its flight and, once it falls below the target
 * height, runs the callback and destroys it.
 */
using UnityEngine;

//! 投掷物物理
public class PhysicProjectile : MonoBehaviour 
{
	public Vector3 target;
	public float vel;
    Transform m_Transform;
    public Transform transform{get{
        if(m_Transform == null) { m_Transform = base.transform; }
        return m_Transform;
    }}

    public Rigidbody m_Rigidbody;
    public Rigidbody rigidbody { get {
        if(m_Rigidbody == null) { m_Rigidbody = GetComponent<Rigidbody>(); }
        return m_Rigidbody;
    } }

    public System.Action callBack;
    //! 发射子弹
    public void Fire(Vector3 _target,float _vel)
    {
        Vector3 pos = transform.position;//得到子弹自己的Position  
        Vector3 dist = _target - pos;//目标点减去自己的位置得到一个方向  
        // Flight time comes from horizontal distance only, since _vel is the horizontal speed.
        float flytime = Vector3Ex.XZMagnitude(_target - pos) / _vel;//算出飞行的时间  
        float gravity = Physics.gravity.y; //得到重力值  
        // From dy = vY·t + ½·g·t²; for example, 10 units across at speed 5 gives t = 2, and with
        // dy = 0 and g = -9.81, vY = 9.81.
        float vY = ((_target.y - pos.y) - .5f * gravity * flytime * flytime) / flytime;//计算子弹初速度，竖直分量，非常经典的计算抛体物体落到指定地点的初始速度公式  
        Vector3 v0 = new Vector3(0, vY, 0) + new Vector3(dist.x, 0, dist.z).normalized * _vel;
        // VelocityChange applies v0 directly, ignoring mass.
        rigidbody.AddForce(v0, ForceMode.VelocityChange);
        target = _target;
    }

    //! 完成抛射
    void Update()
    {
        transform.rotation = Quaternion.LookRotation(rigidbody.velocity);//让子弹的方向向量和子弹运动的方向向量方向一致  
        // Requiring downward velocity keeps a launch from below the target height from ending at
        // once.
        if (rigidbody.velocity.y < 0 && transform.position.y < target.y)//当子弹的Y方向的速度小于0并且子弹的y位置低于攻击目的Y点的时候进入  
        {
            if(callBack != null) callBack();
            // 然后删除子弹  
            Destroy(gameObject);
        }
    }
}
