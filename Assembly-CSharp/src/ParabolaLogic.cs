/*
 * Moves a transform along a parabolic arc in local space. Init must run first: it fixes a constant
 * horizontal speed along the direction and a gravity that brings the height back to its start
 * after the given time. Update then steps the motion each frame until it returns true.
 */
using UnityEngine;

public class ParabolaLogic{
	
	// 飞行时间
	private float m_time;
	
	// 飞行距离
	private float m_distance;
	
	// 飞行方向
	private Vector3 m_dir;
	
	// 飞行速度
	private float m_speed;
	
	// 重力
	private float m_gravity;
	
	
	// 竖直方向速度
	private float m_upVelocity;
	
	// 竖直方向的位置
	private float m_position_y;
	
	// 控制的transform
	private Transform m_trans;
	
	// 计时器
	private float m_timer;
	
	// 计算是否完成
	private bool m_updatDone;
	
	// 开始时的y坐标
	private float m_start_pos_y;
	
	// 是否计算完成
	public bool IsPlayDone(){
		return m_updatDone;
	}
	
	
	public void Init(Transform _trans,float _time,float _distance,float _upVelocity,Vector3 _dir){
		m_trans = _trans;
		m_dir = _dir;
		m_time = _time;
		m_distance = _distance;
		
		m_speed = m_distance/m_time;
		
		m_upVelocity = _upVelocity;
		
		// Gravity reverses the vertical speed over the flight: up 10 and time 2 give gravity -10,
		// so vertical speed is 0 at 1s and -10 at 2s.
		m_gravity = -_upVelocity*2/m_time;
		
		m_position_y = _trans.localPosition.y;
		
		m_start_pos_y = m_position_y;
		
		m_timer = 0;
		
		m_updatDone = false;
	}
	
	// 执行
	public bool Update(){
		if(m_updatDone){
			return true;
		}
		
		float _dt = Time.deltaTime;
		
		m_timer +=_dt;
		if(m_timer<m_time){
			// 增加x方向距离 
			Vector3 _delta_position = m_dir*m_speed*_dt;
			
			_delta_position = m_trans.localPosition+_delta_position;
			
			// 增加y方向距离
			m_position_y += m_upVelocity*_dt;
			_delta_position.y = m_position_y;
			m_trans.localPosition = _delta_position;
			
			// 增加竖直方向运动速度
			m_upVelocity += m_gravity*_dt;
			
			return false;
		}else{
			// 设置坐标为结束时坐标
			Vector3 _new_pos = m_trans.localPosition;
			// Per-frame stepping drifts slightly, so the height snaps back to the start while the
			// horizontal position stays where it ended.
			_new_pos.y = m_start_pos_y;
			m_trans.localPosition = _new_pos;
			
			m_updatDone = true;
			return true;
		}
	}
}
