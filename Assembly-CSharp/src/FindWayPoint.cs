/*
 * Builds a square walkability grid over the world XZ plane by casting rays downward, then answers
 * walkability queries and plans paths on it. CalcMovePoint must run first to fill m_pMapBuffer;
 * until then GetMoveIndex returns -1 and CanMove is always false. ComputeWayPoint tries a direct
 * grid-line check first. Otherwise it floods breadth-first outward from the destination until it
 * reaches a cell near the source, then follows predecessor links back while skipping points that
 * have a clear line. The search lists and visited flags are instance state that ResetList clears
 * before and after each search.
 */
using UnityEngine;
using System.Collections.Generic;

public class FindWayPoint
{
	// 障碍图参数
	public static readonly float COLLISTION_REGION_SIZE = 300;
	public static readonly float COLLISTION_REGION_SIZE_HALF = COLLISTION_REGION_SIZE / 2;
	const int CollisionLayerMask = (1<<12) | (1<<15) | (1<<16);
	
	public static readonly float GRID_SIZE = 1.51f;
	public static readonly float GRID_SIZE_HALF = GRID_SIZE / 2;
	/// <summary>
	/// ceil(300 / 1.51) = ceil(198.68) = 199 cells per row, so the map holds 199 * 199 = 39601
	/// cells.
	/// </summary>
	public static readonly int GRID_ROW_NUM = Mathf.CeilToInt( COLLISTION_REGION_SIZE / GRID_SIZE );
	static readonly int MAP_GRID_NUM = GRID_ROW_NUM * GRID_ROW_NUM;
	/// <summary>
	/// Row-major by world z then x: the cell index is col + row * GRID_ROW_NUM, matching the fill
	/// order in CalcMovePoint.
	/// </summary>
	public CollisionInfo[] m_pMapBuffer = new CollisionInfo[MAP_GRID_NUM];
	
	// Way point
	static readonly float DEST_POS_COMPARE = Mathf.Pow( GRID_SIZE * 1.415f, 2 );
	
	//dijkstra命中列表
	List<Waypoint> m_openList = new List<Waypoint>();
	List<Waypoint> m_closeList = new List<Waypoint>();
	static readonly int MAX_EXTEND_POINT = 100000;
	/// <summary>
	/// One visited flag per grid cell, set by IsInOpen and cleared by ResetList.
	/// </summary>
	private bool[] m_openListForSearch = new bool[MAP_GRID_NUM];
	
	//记录射线信息
	Vector3 mRayOrg = new Vector3(0, 100, 0);
	Vector3 mDirection = new Vector3(0, -1, 0);
	GameObject testGameObject;
	
	/// <summary>
	/// offset_x steps a grid column (world x) and offset_y steps a row (world z). OWN is the zero
	/// offset.
	/// </summary>
	public FindWayPoint()
	{
		dir[OWN].offset_x = 0;
		dir[OWN].offset_y = 0;
		dir[N].offset_x = 0;
		dir[N].offset_y = -1;
		dir[NE].offset_x = 1;
		dir[NE].offset_y = -1;
		dir[E].offset_x = 1;
		dir[E].offset_y = 0;
		dir[SE].offset_x = 1;
		dir[SE].offset_y = 1;
		dir[S].offset_x = 0;
		dir[S].offset_y = 1;
		dir[SW].offset_x = -1;
		dir[SW].offset_y = 1;
		dir[W].offset_x = -1;
		dir[W].offset_y = 0;
		dir[NW].offset_x = -1;
		dir[NW].offset_y = -1;
	}
	
	public void CalcMovePoint(GameObject testGo = null)
	{

	    testGameObject = testGo;

		if(null != testGameObject) {
			Debug.Log("FindWaypoint test mode");
		}

		int i = 0;
		// Cell centres sit at -150 + k * 1.51 on both axes, and i advances in step with them. Cell
		// bounds are set only on the first call, but move is recomputed on every call.
		for( float row = -COLLISTION_REGION_SIZE_HALF;
			row < COLLISTION_REGION_SIZE_HALF;
			row += GRID_SIZE )
		{
			for( float col = -COLLISTION_REGION_SIZE_HALF;
				col < COLLISTION_REGION_SIZE_HALF;
				col += GRID_SIZE )
			{
				if( m_pMapBuffer[i] == null ) {
					m_pMapBuffer[i] = new CollisionInfo();
					m_pMapBuffer[i].left = col - GRID_SIZE_HALF;
					m_pMapBuffer[i].top = row - GRID_SIZE_HALF;
					m_pMapBuffer[i].right = col + GRID_SIZE_HALF;
					m_pMapBuffer[i].bottom = row + GRID_SIZE_HALF;
				}
				m_pMapBuffer[i].move = GetCollisionInfo( col, row );
				// Test mode puts a copy of the object at height 50 on each walkable cell within
				// Manhattan distance 10 of (-5, -12).
				if( testGameObject != null && m_pMapBuffer[i].move ) {
					float testX = -5;
					float testZ = -12;
					if( Mathf.Abs( col - testX ) + Mathf.Abs( row - testZ ) < 10 ) {
						GameObject go = (GameObject)MonoBehaviour.Instantiate( testGameObject );
						go.transform.localPosition = new Vector3( col, 50, row );
					}
				}


				++i;
            }
        }
	}

	//检查指定的世界坐标系下的这个点有没有障碍
	public bool GetCollisionInfo( float x, float z )
	{
		// A cell is walkable only if its centre and all four corners, half a cell away, have
		// nothing below them.
		bool center = GetBufferedCollistionInfo( x, z );
		bool left = GetBufferedCollistionInfo( x - GRID_SIZE_HALF, z - GRID_SIZE_HALF );
		bool left_down = GetBufferedCollistionInfo( x - GRID_SIZE_HALF, z + GRID_SIZE_HALF );
		bool right_up = GetBufferedCollistionInfo( x + GRID_SIZE_HALF, z - GRID_SIZE_HALF );
		bool right = GetBufferedCollistionInfo( x + GRID_SIZE_HALF, z + GRID_SIZE_HALF );
		return (center && left && left_down && right_up && right);
	}
	private bool GetBufferedCollistionInfo(float x, float z) {
		mRayOrg.x = x;
		mRayOrg.z = z;

		// Returns true when the downward ray hits nothing on layers 12, 15 or 16.
		return !Physics.Raycast(mRayOrg, mDirection, mRayOrg.y, CollisionLayerMask);
	}
	
	private class Dir {
		public int offset_x;
		public int offset_y;
	}
	
	/// <summary>
	/// GetMoveIndex checks all nine entries starting with OWN, while the search loop uses only N
	/// through NW, indices 1 to 8.
	/// </summary>
	static readonly int OWN = 0;
	static readonly int N = 1;
	static readonly int E = 2;
	static readonly int S = 3;
	static readonly int W = 4;
	static readonly int NE = 5;
	static readonly int SE = 6;
	static readonly int SW = 7;
	static readonly int NW = 8;
	
	/// <summary>
	/// Static fields initialise in textual order, so this must stay below the grid sizes and
	/// direction indices. Above them, array sizes and constructor offsets would read zeros.
	/// </summary>
	public static readonly FindWayPoint Instance = new FindWayPoint();
	Dir []dir = new Dir[] {
		new Dir(), new Dir(), new Dir(), new Dir(), new Dir(), new Dir(), new Dir(), new Dir(), new Dir()
	};
	
	// use the world pos to calc the row and col of grid and search the cell and its neighbors for the one containing the pos
	private int GetMoveIndex( float x, float y ) {
		if( m_pMapBuffer == null || m_pMapBuffer[0] == null ) {
			return -1;
		}

		float offsetX = x + COLLISTION_REGION_SIZE_HALF;
		float offsetY = y + COLLISTION_REGION_SIZE_HALF;
		// Example: x = 0 gives offsetX = 150 and col = (int)99.34 = 99. That cell spans about
		// -1.265 to 0.245 and contains 0. The neighbour scan below covers truncation and float
		// drift at cell edges.
		int col = (int)(offsetX / GRID_SIZE);
		int row = (int)(offsetY / GRID_SIZE);
		for( int i = 0; i < dir.Length; ++i ) {
			// An offset past a row end wraps into the next row. IsInThisCollision then rejects
			// that cell, because its bounds do not contain x.
			int index = col + dir[i].offset_x + ( row + dir[i].offset_y ) * GRID_ROW_NUM;
			if( index < m_pMapBuffer.Length && index >= 0 && m_pMapBuffer[index].IsInThisCollision( x, y ) ) {
				return index;
			}
		}
		
		return -1;
	}
	
	//检查这个点是否可以通过
	public bool CanMove( float x, float y )
	{
		int index = GetMoveIndex( x, y );
		// Points outside the grid, or any point before the map is built, count as blocked.
		if( index < 0 || index >= m_pMapBuffer.Length ) {
			return false;
		}
		return m_pMapBuffer[index].move;
	}

	public bool CanMove(Vector3 _worldPos) {
		return CanMove( _worldPos.x, _worldPos.z );
	}

	private bool NoObstacle(Vector2 a, Vector2 b)
	{
		return NoObstacle(a.x, a.y, b.x, b.y);
	}

	// use Bresenham‘s Line Algorithm
	private bool NoObstacle( float x1, float y1, float x2, float y2 )
	{
		// Walks the longer axis in GRID_SIZE steps and uses an error term to decide when to step
		// the other axis. Each visited point must pass CanMove. A zero-length segment returns true
		// without any check.
		float w = Mathf.Abs(x2 - x1);
		float h = Mathf.Abs(y2 - y1);
		float tmp;
		float needswitch = 0;
		// For steep lines the axes are swapped so that x is always the major axis. The second loop
		// swaps them back when calling CanMove.
		if (w < h)
		{
			needswitch = 1;
			tmp = x1;
			x1 = y1;
			y1 = tmp;

			tmp = x2;
			x2 = y2;
			y2 = tmp;

			tmp = w;
			w = h;
			h = tmp;
		}
		
		float dirx = x2 - x1 > 0 ? GRID_SIZE : -GRID_SIZE;
		float dirz = y2 - y1 > 0 ? GRID_SIZE : -GRID_SIZE;
		float x = x1;
		float z = y1;
		float w2 = 2 * h;
		float w1 = (h - w) * 2;
		float f = (2 * h) - w;

		if (needswitch == 0)
		{
	        while(dirx > 0? x < x2 : x > x2)
	        {
	            if (f < 0)
	            {
	                f += w2;
	            }
	            else
	            {
	                z = z + dirz;
	                f += w1;
	            }

				if (!CanMove(x, z)) {
					return false;
				}

	            x = x + dirx;
	        }
        }
        else
        {

	        while(dirx > 0? x < x2 : x > x2)
	        {
	            if (f < 0)
	            {
	                f += w2;
	            }
	            else
	            {
	                z = z + dirz;
	                f += w1;
	            }

				if (!CanMove(z, x))
				{
					return false;
				}
	            x = x + dirx;
	        }
        }
		
		return true;
	}
	
	private Vector2 GoStraight(float x0, float y0, float x1, float y1)
	{
		float step = 0.01f;
		Vector2 p0 = new Vector2(x0, y0);
		Vector2 p1 = new Vector2(x1, y1);
		Vector2 p = new Vector2();
		
		// Samples the segment at 1% steps. It returns the last walkable sample before the first
		// blocked one, or a NaN pair if no sample is blocked. If the start is blocked, the result
		// lies one step behind the start.
		for (float i = 0; i <= 1; i+= step)
		{
			p.x = p0.x + (p1.x - p0.x) * i;
			p.y = p0.y + (p1.y - p0.y) * i;
			if (!CanMove(p.x, p.y))
			{

				p.x = p0.x + (p1.x - p0.x) * (i - step);
				p.y = p0.y + (p1.y - p0.y) * (i - step);
				return p;
			}
		}
		return new Vector2(float.NaN, float.NaN);
	}

	//计算路径
	public bool ComputeWayPoint( Vector2 _src, Vector2 _dest, Vector2[] _arrayWayPoint, out int num)
	{
		bool ret = false;

		// For a blocked destination, the first walkable of the nine offset points becomes the new
		// destination through recursion. If none is walkable, at most one partial point is written
		// and the call returns false.
		if( !CanMove( _dest.x, _dest.y ) )
		{
			Vector2 tmp = Vector2.zero;
			for( int i=0; i<dir.Length; ++i )
			{
				//end point is in deadly wood, try nearby pints
				tmp.x = _dest.x + dir[i].offset_x * GRID_SIZE;
				tmp.y = _dest.y + dir[i].offset_y * GRID_SIZE;
				if( CanMove( tmp.x, tmp.y ) )
				{
					return ComputeWayPoint( _src, tmp, _arrayWayPoint, out num );
				}
			}

			//if no nearby points can be moved
			num = 1;
			_arrayWayPoint[0] = GoStraight( _src.x, _src.y, _dest.x, _dest.y );
			if( float.IsNaN( _arrayWayPoint[0].x ) ) {
				num = 0;
			}
			return ret;
		}

		if( NoObstacle( _src.x, _src.y, _dest.x, _dest.y ) )
		{
			//判断是不是在一条直线上
			num = 1;
			_arrayWayPoint[0].x = _dest.x;
			_arrayWayPoint[0].y = _dest.y;
			ret = true;
			return ret;
		}
		
		//calc center pos
		float m_fCellWidth = GRID_SIZE;
		float m_fCellHeight = GRID_SIZE;


		//调整起点和终点到格子的中心
		Vector2 src = _src;
		Vector2 dest = _dest;
		// Truncates toward zero to a multiple of GRID_SIZE, then adds half a cell. For example, x
		// = 2 gives 1 * 1.51 + 0.755 = 2.265.
		dest.x = (int)(dest.x / m_fCellWidth) * m_fCellWidth + GRID_SIZE_HALF;
		dest.y = (int)(dest.y / m_fCellHeight) * m_fCellHeight + GRID_SIZE_HALF;

		src.x = (int)(src.x / m_fCellWidth) * m_fCellWidth + GRID_SIZE_HALF;
		src.y = (int)(src.y / m_fCellHeight) * m_fCellHeight + GRID_SIZE_HALF;
		
		//初始化操作列表
		ResetList();
		// 拓展点的最大个数
		int maxExtendPoint = MAX_EXTEND_POINT;
		// The search starts from the destination, so following predecessors from the node found
		// near the source leads back to the destination. The root's preIndex of 0 points to
		// itself.
		m_openList.Add( new Waypoint( dest, 0 ) );
		int extendNum = 1;
		int index = 0;
		bool found = false;
		while (m_openList.Count != 0 && extendNum < maxExtendPoint)
		{
			Vector2 tmp;

			// Removing from the front makes this first-in first-out, so straight and diagonal
			// steps cost the same. The node at close-list position k is removed when index equals
			// k, so children store their parent's close-list position.
			Waypoint curWaypoint = m_openList[0];
			m_closeList.Add( curWaypoint );
			m_openList.RemoveAt( 0 );

			//检查九宫格
			if ((curWaypoint.m_point - src).sqrMagnitude <= DEST_POS_COMPARE)
			{
				found = true;
				break;
			}

			for (int i = N; i <= NW; ++i)
			{
				tmp = curWaypoint.m_point;
				tmp.x += dir[i].offset_x * m_fCellWidth;
				tmp.y += dir[i].offset_y * m_fCellHeight;
				if( !CanMove( tmp.x, tmp.y ) ) {
					continue;
				}

				if (IsInOpen(tmp))
					continue;
				m_openList.Add( new Waypoint( tmp, index ) );
				++extendNum;
			}

			++index;
		}

		// 如果没有找到路径，扩展点的数量超出了限制范围
		if (!found)
		{
			this.ResetList();
			num = 0;
		}
		else
		{
			//计算航点
			int iWaypoint = 0;
			// Starts at the last closed node, the one near the source. The inner loop moves along
			// predecessors while the previous waypoint still has a clear line to them, keeping the
			// farthest such point. The final array slot is kept for the destination.
			int tm_curWP = m_closeList.Count - 1;
			Vector2 tmpWP = _src;
			Vector2 tmp;
			bool correctIndex = false;
			for (; iWaypoint < _arrayWayPoint.Length - 1 && tm_curWP > 0; ++iWaypoint)
			{
				tmp = m_closeList[tm_curWP].m_point;
				while (NoObstacle(tmpWP, m_closeList[tm_curWP].m_point) && tm_curWP > 0)
				{
					tmp = m_closeList[tm_curWP].m_point;
					tm_curWP = m_closeList[tm_curWP].m_preIndex;
					correctIndex = true;
				}

				tmpWP = tmp;
				_arrayWayPoint[iWaypoint] = tmp;


				if (!correctIndex)
				{
					tm_curWP = m_closeList[tm_curWP].m_preIndex;
				}
			}

			//空的开启，关闭列表
			this.ResetList();
			// 最终路径 = 检测到的路径 + 未检测路径 + 最后的路径
			//			target			
			//tmpWP -> m_arrayWayPoint[i - 1]  -> (_arrayWayPoint[i] -> target)
			if (iWaypoint > 0 && (SameCollision(_arrayWayPoint[iWaypoint - 1], _dest) || NoObstacle(_dest, _arrayWayPoint[iWaypoint-1])))
			{
				_arrayWayPoint[iWaypoint-1] = _dest;
				num = iWaypoint;
			}
			else
			{
				_arrayWayPoint[iWaypoint] = _dest;
				num = iWaypoint + 1;
			}

			ret = true;
		}
		return ret;
	}
	
	private bool SameCollision(Vector2 a, Vector2 b)
	{
		// Two points that are both outside the grid both give -1 and so count as the same cell.
		return GetMoveIndex(a.x, a.y) == GetMoveIndex(b.x, b.y);
	}

	//类 WayPoint 路径节点类
	//用于描述路径中的节点信息
	private class Waypoint {
		public Vector2 m_point;
		/// <summary>
		/// The index in m_closeList of the node this one was expanded from.
		/// </summary>
		public int m_preIndex;
		
		public Waypoint( Vector2 p, int preIndex ) {
			m_point = p;
			m_preIndex = preIndex;
		}
	}

	public class CollisionInfo
	{
		public float left;
		public float top;
		public float right;
		public float bottom;

        public bool move;
        
		public CollisionInfo() {}
		
		public bool IsInThisCollision(float x, float y)
		{
			// Left and top are exclusive and right and bottom inclusive, so a point on a shared
			// edge belongs to exactly one cell.
			return left < x && right >= x && top < y && bottom >= y;
		}
	}

	//清空列表
	private void ResetList()
	{
		m_openList.Clear();
		m_closeList.Clear();
		// Clears all 39601 flags on every reset.
		for (int i = 0; i < m_openListForSearch.Length; ++i)
		{
			m_openListForSearch[i] = false;
		}
	}
	/// <summary>
	/// Works as test-and-set: the first query for a cell marks it and returns false. Positions
	/// outside the grid always report true, so they are never added.
	/// </summary>
	private bool IsInOpen(Vector2 _pos)
	{
		bool isInOpen = false;

		int index = GetMoveIndex(_pos.x, _pos.y);
		if( index < 0 || index >= m_openListForSearch.Length ) {
			isInOpen = true;
		}
		else if ( m_openListForSearch[index] ) {
			isInOpen = true;
		} else {
			m_openListForSearch[index] = true;
		}

		return isInOpen;
	}
}
