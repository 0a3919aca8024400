/*
 * Binds InOutStream.InStream for Lua, so scripts can build a stream, write typed values into it,
 * move its position, patch a short at a given position and append another stream. __Register must
 * run on a Lua state first. It maps fourteen method names to the callbacks below and installs
 * __CreateInstance as both the class creator and New. Every callback takes the target stream from
 * stack slot 1 and converts the Lua value in slot 2 (and slot 3 for ChangeShort) to the
 * parameter's C# type. It then calls the stream and reports a C# exception as a Lua error. Those
 * conversions decide what actually reaches the stream, as the notes on each method show.
 */
using System;
using XLua.LuaDLL;
using XLua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class InOutStreamInStreamWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(InOutStream.InStream);
			// The 14 matches the number of RegisterFunc calls that follow.
			Utils.BeginObjectRegister(type, L, translator, 0, 14, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "WriteInt", _m_WriteInt);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "WriteUInt", _m_WriteUInt);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "WriteShort", _m_WriteShort);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "WriteUShort", _m_WriteUShort);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "WriteLong", _m_WriteLong);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "WriteULong", _m_WriteULong);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "WriteBoolean", _m_WriteBoolean);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "WriteFloat", _m_WriteFloat);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "WriteString", _m_WriteString);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "WriteUtf8", _m_WriteUtf8);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetPos", _m_SetPos);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPos", _m_GetPos);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeShort", _m_ChangeShort);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Append", _m_Append);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "New", __CreateInstance);
			
			
			
            Utils.EndClassRegister(type, L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // With only one stack value, no constructor argument was given, so the
                // parameterless constructor is used.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    InOutStream.InStream gen_ret = new InOutStream.InStream();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
                // Two values with a number in slot 2 select the sized constructor. A non-number
                // there, or any other count of values, ends at the invalid-arguments error below.
                if(LuaDLL.Lua.lua_gettop(L) == 2 && LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    int _size = LuaDLL.Lua.xlua_tointeger(L, 2);
                    
                    InOutStream.InStream gen_ret = new InOutStream.InStream(_size);
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Exceptions from either constructor become Lua errors carrying the exception
                // text.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to InOutStream.InStream constructor!");
            
        }
		
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_WriteInt(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj takes the receiver from slot 1, so Lua must call these methods with
                // colon syntax, as in s:WriteInt(5), for the value to land in slot 2.
                InOutStream.InStream gen_to_be_invoked = (InOutStream.InStream)translator.FastGetCSObj(L, 1);
            
            
			    // The Lua value arrives as a 32-bit int before WriteInt sees it.
			    int _val = LuaDLL.Lua.xlua_tointeger(L, 2);
				
					gen_to_be_invoked.WriteInt( _val );
            
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_WriteUInt(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InOutStream.InStream gen_to_be_invoked = (InOutStream.InStream)translator.FastGetCSObj(L, 1);
            
            
			    // xlua_touint reads the value as an unsigned 32-bit integer rather than going
			    // through int.
			    uint _val = LuaDLL.Lua.xlua_touint(L, 2);
				
					gen_to_be_invoked.WriteUInt( _val );
            
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_WriteShort(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InOutStream.InStream gen_to_be_invoked = (InOutStream.InStream)translator.FastGetCSObj(L, 1);
            
            
			    // The int is narrowed to short. Unless the build enables overflow checking, only
			    // the low 16 bits survive, so 70000 arrives as 4464 and 40000 as -25536.
			    short _val = (short)LuaDLL.Lua.xlua_tointeger(L, 2);
				
					gen_to_be_invoked.WriteShort( _val );
            
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_WriteUShort(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InOutStream.InStream gen_to_be_invoked = (InOutStream.InStream)translator.FastGetCSObj(L, 1);
            
            
			    // Narrowing to ushort keeps the low 16 bits the same way, so -1 arrives as 65535
			    // and 65536 as 0.
			    ushort _val = (ushort)LuaDLL.Lua.xlua_tointeger(L, 2);
				
					gen_to_be_invoked.WriteUShort( _val );
            
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_WriteLong(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InOutStream.InStream gen_to_be_invoked = (InOutStream.InStream)translator.FastGetCSObj(L, 1);
            
            
			    // lua_toint64 reads a full 64-bit value, so large numbers avoid the 32-bit int
			    // path that WriteInt uses.
			    long _val = LuaDLL.Lua.lua_toint64(L, 2);
				
					gen_to_be_invoked.WriteLong( _val );
            
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_WriteULong(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InOutStream.InStream gen_to_be_invoked = (InOutStream.InStream)translator.FastGetCSObj(L, 1);
            
            
			    // lua_touint64 reads the unsigned 64-bit form directly, without passing through a
			    // signed type.
			    ulong _val = LuaDLL.Lua.lua_touint64(L, 2);
				
					gen_to_be_invoked.WriteULong( _val );
            
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_WriteBoolean(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InOutStream.InStream gen_to_be_invoked = (InOutStream.InStream)translator.FastGetCSObj(L, 1);
            
            
			    // lua_toboolean follows Lua truthiness: only nil and false give false, so passing
			    // 0 writes true.
			    bool _val = LuaDLL.Lua.lua_toboolean(L, 2);
				
					gen_to_be_invoked.WriteBoolean( _val );
            
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_WriteFloat(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InOutStream.InStream gen_to_be_invoked = (InOutStream.InStream)translator.FastGetCSObj(L, 1);
            
            
			    // The Lua number is read as a double, and the cast to float drops precision. For
			    // example, 0.1 becomes about 0.100000001, and values beyond float range become
			    // infinity.
			    float _val = (float)LuaDLL.Lua.lua_tonumber(L, 2);
				
					gen_to_be_invoked.WriteFloat( _val );
            
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_WriteString(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InOutStream.InStream gen_to_be_invoked = (InOutStream.InStream)translator.FastGetCSObj(L, 1);
            
            
			    // This and WriteUtf8 read slot 2 the same way with lua_tostring, so whatever
			    // separates the two happens in the stream's own methods.
			    string _val = LuaDLL.Lua.lua_tostring(L, 2);
				
					gen_to_be_invoked.WriteString( _val );
            
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_WriteUtf8(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InOutStream.InStream gen_to_be_invoked = (InOutStream.InStream)translator.FastGetCSObj(L, 1);
            
            
			    string _val = LuaDLL.Lua.lua_tostring(L, 2);
				
					gen_to_be_invoked.WriteUtf8( _val );
            
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetPos(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InOutStream.InStream gen_to_be_invoked = (InOutStream.InStream)translator.FastGetCSObj(L, 1);
            
            
			    // The new position is read as an int, and this wrapper does no range check on it.
			    int _pos = LuaDLL.Lua.xlua_tointeger(L, 2);
				
					gen_to_be_invoked.SetPos( _pos );
            
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetPos(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InOutStream.InStream gen_to_be_invoked = (InOutStream.InStream)translator.FastGetCSObj(L, 1);
            
            
                    // GetPos is the only method in this binding that returns a value. The int goes
                    // back as a Lua integer with a result count of 1.
                    int gen_ret = gen_to_be_invoked.GetPos(  );
                    LuaDLL.Lua.xlua_pushinteger(L, gen_ret);
            
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ChangeShort(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InOutStream.InStream gen_to_be_invoked = (InOutStream.InStream)translator.FastGetCSObj(L, 1);
            
            
			    // ChangeShort reads two arguments: the position from slot 2 and the value from
			    // slot 3. The value is narrowed to short as in WriteShort, so 70000 would be
			    // passed on as 4464.
			    int _pos = LuaDLL.Lua.xlua_tointeger(L, 2);
			    short _val = (short)LuaDLL.Lua.xlua_tointeger(L, 3);
				
					gen_to_be_invoked.ChangeShort( _pos, _val );
            
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Append(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InOutStream.InStream gen_to_be_invoked = (InOutStream.InStream)translator.FastGetCSObj(L, 1);
            
            
			    // The stream to append comes from slot 2 as another InStream, and the call is made
			    // on the receiver taken from slot 1.
			    InOutStream.InStream _data = (InOutStream.InStream)translator.GetObject(L, 2, typeof(InOutStream.InStream));
				gen_to_be_invoked.Append( _data );
            
                
                
                // Append, like the write methods, gives Lua no results.
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
