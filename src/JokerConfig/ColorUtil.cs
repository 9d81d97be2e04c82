/*
 * Converts integers into Unity Color values. HexToColor unpacks a 0xRRGGBB value into channels
 * scaled to 0..1. IntToColor takes two bits of the index for each channel, which gives four levels
 * per channel.
 */
using UnityEngine;

namespace JokerConfig {
	public static class ColorUtil {

		static private int bit(int a,int b)
		{
			return (a >> b) & 0x01;
		}
		
		static public Color HexToColor(int hex,float alpha)
		{
			float colorVal = (float)(1.0/255.0);//用乘法比用除法快
			
			float r = ((hex >> 16) & 0xff) * colorVal;
			
			float g = ((hex >> 8) & 0xff) * colorVal;
			
			float b = (hex & 0xff) * colorVal;
			
			Color color = new Color(r,g,b,alpha);
			return color;
		}
		
		static public Color IntToColor( int i, float alpha )
		{
			float color;
			// Each channel uses two bits of i to pick a level from 1 to 4, scaled by 63/255. So
			// i=0 gives 63/255 per channel and i=63 gives 252/255.
			color = (float)( (63.0/255.0) * ( bit(i,1) + bit(i,3)*2 + 1 ) );
			float r = color;
			color = (float)( (63.0/255.0) * ( bit(i,2) + bit(i,4)*2 + 1 ) );
			float g = color;
			color = (float)( (63.0/255.0) * ( bit(i,0) + bit(i,5)*2 + 1 ) );
			float b = color;
			
			return new Color( r, g, b, alpha );
		}
	}

}
